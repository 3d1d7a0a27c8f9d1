using UnityEngine;
using System.Collections;
using System.Collections.Generic;


[RequireComponent (typeof (AudioSource))]

public class GeomorphMovieLoader : MonoBehaviour { string  url="file:///Users/velritra/Sites/WEBVelriTra31/ShortFilms/GEOMORPH-2-H264.mov";
 public  GameObject  @object;
 /// <summary>
 /// Runs as a coroutine on mouse release; the texture and its sound are only hooked up once
 /// playback can start.
 /// </summary>
 public virtual  IEnumerator OnMouseUp ()
{
var www = new WWW(url);
var movieTexture = www.movie;

// Waits one frame at a time, and gives up once the file can't be read.
while (!movieTexture.isReadyToPlay && www.error == null)
yield return null;
if (www.error != null) yield break;

@object.renderer.material.mainTexture = movieTexture;
audio.clip = movieTexture.audioClip;
movieTexture.Play();
audio.Play();
}
}
