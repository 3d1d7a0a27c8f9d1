/*
 * When this object collides, it spawns a copy of objet at this object's position and rotation,
 * then destroys this object.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class InstantiateOnCollision : MonoBehaviour {

	public Transform objet;

	public InstantiateOnCollision () {
	}

	virtual public void OnCollisionEnter(Collision collision) {
		Instantiate(objet, transform.position, transform.rotation);
		Destroy(gameObject);
	}
	virtual public void Main() {
	}
}
