/*
 * Loads an image from the local file address in url when the component starts. If no error is
 * reported, it makes the image this object's main texture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class VerticalTitleTextureLoader : MonoBehaviour {
	
	public string url;
	public string note1;
	public string note2;

	public VerticalTitleTextureLoader () {
		url = "file:///Users/collection/perso/img/TitreVertical-001.png";
		note1 = "http://www.author-site.example/collection/perso/niveau-02/RDC/img/Image-020.png";
		note2 = "file:///collection/perso/niveau-02/RDC/img/Image-020.png";
	}

	virtual public IEnumerator Start() {
		var www = new UnityEngine.WWW(url);
		// Start is a coroutine, so Unity resumes it here once the WWW request completes, whether
		// it succeeded or failed.
		yield return www;
		if (www.error == null) renderer.material.mainTexture = www.texture;
	}
	virtual public void Main() {
	}
}
