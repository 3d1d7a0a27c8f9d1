/*
 * When this object is clicked, it logs a message and opens siteweb with Application.OpenURL on
 * every platform, with no web-player branch.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class openURLScamV2 : MonoBehaviour {
	
	public string siteweb;

	public openURLScamV2 () {
		siteweb = string.Empty;
	}

	virtual public void OnMouseDown() {
		Debug.Log("livre en mode editeur");
		Application.OpenURL(siteweb);
	}
	virtual public void Main() {
	}
}
