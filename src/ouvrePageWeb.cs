/*
 * When this object is clicked, it logs and opens siteweb. Only the OS X web player calls
 * window.open in the page; all other platforms, the Windows web player included, use
 * Application.OpenURL.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class ouvrePageWeb : MonoBehaviour {
	
	public string siteweb;

	public ouvrePageWeb () {
		siteweb = string.Empty;
	}

	virtual public void OnMouseDown() {
		Debug.Log(Runtime.op_Addition("livre clique", siteweb));
		if (Application.platform == RuntimePlatform.OSXWebPlayer) {
			Application.ExternalCall("window.open", siteweb);
		} else {
			Debug.Log("livre en mode editeur");
			Application.OpenURL(siteweb);
		}
	}
	virtual public void Main() {
	}
}
