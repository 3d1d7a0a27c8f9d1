using UnityEngine;
using System.Collections;
using System.Collections.Generic;


[RequireComponent (typeof (AudioSource))]

public class CxFinWebMovieLoader : MonoBehaviour { string  url="http://www.velritra.example/ShortFilms/CXFin.ogg";
 public  GameObject  @object;
 /// <summary>
 /// Each click starts a new download and coroutine, so repeated clicks restart the film on the
 /// target surface.
 /// </summary>
 public virtual  IEnumerator OnMouseUp ()
{
var www = new WWW(url);
var movieTexture = www.movie;

// Waits one frame at a time, and gives up once the download has failed.
while (!movieTexture.isReadyToPlay && www.error == null)
yield return null;
if (www.error != null) yield break;

@object.renderer.material.mainTexture = movieTexture;
audio.clip = movieTexture.audioClip;
movieTexture.Play();
audio.Play();
}
}
