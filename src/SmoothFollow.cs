/*
 * Each frame, after the target has moved, places this camera distance behind the target along a
 * damped yaw and at a damped height, then aims it at the target.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour {

	public Transform target;
	public float distance;
	public float height;
	public float heightDamping;
	public float rotationDamping;

	public SmoothFollow () {
		distance = 10f;
		height = 5f;
		heightDamping = 2f;
		rotationDamping = 3f;
	}

	virtual public void LateUpdate() {
		if (!target) {
			return;
		}
		float targetYaw = target.eulerAngles.y;
		float targetHeight = target.position.y + height;
		float yaw = transform.eulerAngles.y;
		float cameraHeight = transform.position.y;
		// The factors are damping times frame time, clamped to 1. With 3 at 0.02 s, yaw closes 6%
		// of its gap per frame, crossing 0 when going from 350 to 10.
		yaw = Mathf.LerpAngle(yaw, targetYaw, rotationDamping * Time.deltaTime);
		cameraHeight = Mathf.Lerp(cameraHeight, targetHeight, heightDamping * Time.deltaTime);
		Quaternion turn = Quaternion.Euler(0, yaw, 0);
		transform.position = target.position;
		// With yaw 0 and the target at the origin, this puts the camera at z -10 before its y is
		// replaced.
		transform.position = transform.position - turn * Vector3.forward * distance;
		Vector3 placed = transform.position;
		placed.y = cameraHeight;
		transform.position = placed;
		transform.LookAt(target);
	}
	virtual public void Main() {
	}
}
