/*
 * A component with no behaviour of its own; Main has an empty body.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class wwwUrlTexture : MonoBehaviour {

	public wwwUrlTexture () {
	}

	virtual public void Main() {
	}
}
