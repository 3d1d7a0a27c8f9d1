/*
 * When this object is clicked, it logs and opens the siteweb address set in the inspector. It
 * calls window.open in the hosting page on either web player, and uses Application.OpenURL
 * elsewhere.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class OpenSiteLinkLogged : MonoBehaviour {
	
	public string siteweb;

	public OpenSiteLinkLogged () {
		siteweb = string.Empty;
	}

	virtual public void OnMouseDown() {
		Debug.Log(Runtime.op_Addition("livre clique", siteweb));
		if (Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer) {
			Application.ExternalCall("window.open", siteweb);
		} else {
			Debug.Log("livre en mode editeur");
			Application.OpenURL(siteweb);
		}
	}
	virtual public void Main() {
	}
}
