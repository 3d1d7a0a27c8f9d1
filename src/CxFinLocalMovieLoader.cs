using UnityEngine;
using System.Collections;
using System.Collections.Generic;


[RequireComponent (typeof (AudioSource))]

public class CxFinLocalMovieLoader : MonoBehaviour { string  url="file:///Users/velritra/Sites/WEBVelriTra31/ShortFilms/CXFin.ogg";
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
// The film's sound track goes into this object's AudioSource, which RequireComponent guarantees
// exists.
audio.clip = movieTexture.audioClip;
movieTexture.Play();
audio.Play();
}
}
