/*
 * Toggles an on-screen text field with the T button, which must exist as a virtual button in the
 * input settings. On the second press it downloads an image from the typed base address joined to
 * nomdefichier, then applies it as this object's main texture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class AddressTextureLoader : MonoBehaviour {
	
	public string adresseurl;
	public string nomdefichier;
	private string url;
	public bool guiActive;

	public AddressTextureLoader () {
		nomdefichier = "perso/niveau-02/RDC/img/Image-020.png";
	}

	virtual public void Update() {
		if (Input.GetButtonDown("T")) {
			if (!guiActive) {
				guiActive = true;
			} else {
				guiActive = false;
				// start is lowercase, so Unity never calls it itself; it runs only from this
				// StartCoroutine call.
				StartCoroutine(start());
			}
		}
	}
	virtual public void OnGUI() {
		if (guiActive) {
			adresseurl = GUI.TextField(new Rect(10, 10, 200, 20), adresseurl, 100);
			url = Runtime.op_Addition(adresseurl, nomdefichier);
		}
	}
	virtual public IEnumerator start() {
		var www = new UnityEngine.WWW(url);
		yield return www;
		if (www.error == null) renderer.material.mainTexture = www.texture;
	}
	virtual public void Main() {
	}
}
