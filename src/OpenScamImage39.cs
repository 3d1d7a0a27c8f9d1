/*
 * When this object's collider is clicked, it opens a fixed image address. It uses window.open in
 * the hosting page on either web player, and Application.OpenURL everywhere else.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class OpenScamImage39 : MonoBehaviour {

	public OpenScamImage39 () {
	}

	virtual public void OnMouseDown() {
		if (Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer) {
			Application.ExternalEval("window.open('http://www.media-site.example/Media/SI4/si4-ib-39.JPG');");
		} else {
			Application.OpenURL("http://www.media-site.example/Media/SI4/si4-ib-39.JPG");
		}
	}
	virtual public void Main() {
	}
}
