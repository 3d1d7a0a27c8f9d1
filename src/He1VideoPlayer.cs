/*
 * On each mouse release over this object, streams a movie from url and polls it every frame until
 * it can play. It then shows the movie on the material of the object field and plays its sound
 * through the required AudioSource.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class He1VideoPlayer : MonoBehaviour {
	
	private string url;
	public GameObject @object;

	public He1VideoPlayer () {
		url = "http://www.media-site.example/Media/HE1/he1-va-01.ogg";
	}

	virtual public IEnumerator OnMouseUp() {
		var www = new UnityEngine.WWW(url);
		var movieTexture = www.movie;
		while (!movieTexture.isReadyToPlay) {
			// A download error ends the coroutine without touching the material; otherwise it
			// checks again next frame.
			if (www.error != null) yield break;
			yield return null;
		}
		@object.renderer.material.mainTexture = movieTexture;
		audio.clip = movieTexture.audioClip;
		movieTexture.Play();
		audio.Play();
	}
	virtual public void Main() {
	}
}
