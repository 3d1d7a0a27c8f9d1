/*
 * Starts fetching a clip from url at Start without waiting for it. Update then plays the clip once
 * it is ready, and starts it again whenever it stops.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class AudioClip : MonoBehaviour {
	
	public string url;

	public AudioClip () {
	}

	virtual public void Start() {
		UnityEngine.WWW www = new UnityEngine.WWW(url);
		audio.clip = www.audioClip;
	}
	virtual public void Update() {
		if (!audio.isPlaying && audio.clip.isReadyToPlay) {
			audio.Play();
		}
	}
	virtual public void Main() {
	}
}
