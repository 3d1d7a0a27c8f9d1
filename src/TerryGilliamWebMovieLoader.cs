/*
 * On mouse release, it downloads an Ogg movie, then shows it on the assigned object and plays its
 * soundtrack through the AudioSource that the attribute guarantees.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


[RequireComponent (typeof (AudioSource))]

public class TerryGilliamWebMovieLoader : MonoBehaviour { string  url="http://www.velritra.example/ShortFilms/ITWTerryGilliamCourt.ogg";
 public  GameObject  @object;
 public virtual  IEnumerator OnMouseUp ()
{
var www = new WWW(url);
var movieTexture = www.movie;

// Checks once per frame; a failed download also ends the loop, and the next check then stops
// before anything is shown.
while (!movieTexture.isReadyToPlay && www.error == null)
yield return null;
if (www.error != null) yield break;

@object.renderer.material.mainTexture = movieTexture;
audio.clip = movieTexture.audioClip;
movieTexture.Play();
audio.Play();
}
}
