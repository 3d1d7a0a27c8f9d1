/*
 * Downloads an image from url as the component starts and sets it as this object's main texture,
 * unless the download reports an error.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class HubTextureLoaderAlt : MonoBehaviour {
	
	public string url;

	public HubTextureLoaderAlt () {
		url = "http://www.hub-site.example/hub/Collection-hub-010.JPG";
	}

	virtual public IEnumerator Start() {
		var www = new UnityEngine.WWW(url);
		// Execution resumes here only once the download has completed.
		yield return www;
		if (www.error == null) renderer.material.mainTexture = www.texture;
	}
	virtual public void Main() {
	}
}
