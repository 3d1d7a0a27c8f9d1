/*
 * Downloads an image from url when the component starts and, if the download reports no error,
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
public class He1ImageLoader : MonoBehaviour {
	
	public string url;
	public string note1;
	public string note2;

	public He1ImageLoader () {
		url = "http://www.media-site.example/Media/HE1/he1-vb-01.jpg";
		note1 = "http://www.media-site.example/Media/HE1/he1-vb-01.jpg";
		note2 = "file:///Users/mediauser/HE1/he1-vb-01.jpg";
	}

	virtual public IEnumerator Start() {
		var www = new UnityEngine.WWW(url);
		// Yielding the WWW suspends this coroutine until the download finishes; on error the
		// material keeps its current texture.
		yield return www;
		if (www.error == null) renderer.material.mainTexture = www.texture;
	}
	virtual public void Main() {
	}
}
