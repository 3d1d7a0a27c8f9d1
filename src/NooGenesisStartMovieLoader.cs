using UnityEngine;
using System.Collections;
using System.Collections.Generic;


[RequireComponent (typeof (AudioSource))]

public class NooGenesisStartMovieLoader : MonoBehaviour { string  url="http://www.velritra.example/ShortFilms/NooGenesis-512.ogg";
 public  GameObject  @object;
 /// <summary>
 /// Starts the download as soon as the object is enabled, with no click needed.
 /// </summary>
 public virtual  IEnumerator Start ()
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
