/*
 * Destroys this component's whole GameObject ten seconds after Start runs.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class DestroyObject : MonoBehaviour {

	public DestroyObject () {
	}

	virtual public void Start() {
		Destroy(gameObject, 10);
	}
	virtual public void Main() {
	}
}
