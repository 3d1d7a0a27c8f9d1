/*
 * On mouse release, it streams a local Ogg movie, then shows it on the assigned object and plays
 * its soundtrack through the AudioSource that the attribute guarantees.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


[RequireComponent (typeof (AudioSource))]

public class RobotsBretonMovieLoader : MonoBehaviour { string  url="file:///Users/velritra/Sites/WEBVelriTra31/ShortFilms/LesRobotsBretonAsimovh264.ogg";
 public  GameObject  @object;
 public virtual  IEnumerator OnMouseUp ()
{
var www = new WWW(url);
var movieTexture = www.movie;

// Checks once per frame; a read error also ends the loop, and the next check then stops before
// anything is shown.
while (!movieTexture.isReadyToPlay && www.error == null)
yield return null;
if (www.error != null) yield break;

@object.renderer.material.mainTexture = movieTexture;
audio.clip = movieTexture.audioClip;
movieTexture.Play();
audio.Play();
}
}
