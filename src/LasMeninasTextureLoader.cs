/*
 * Downloads an image from url as the component starts and, when the download reports no error,
 * makes it this object's main texture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class LasMeninasTextureLoader : MonoBehaviour {
	
	public string url;

	public LasMeninasTextureLoader () {
		url = "http://www.artsite.example/collection/img/LasMeninasVanishingPointsV2-750.jpg";
	}

	virtual public IEnumerator Start() {
		var www = new UnityEngine.WWW(url);
		// Start is a coroutine, so it resumes here after the request completes.
		yield return www;
		if (www.error == null) renderer.material.mainTexture = www.texture;
	}
	virtual public void Main() {
	}
}
