/*
 * Each Update keeps the rigidbody from rotating under physics and rolls the object about its local
 * Z by horizontal input. At full input that is 45 degrees per second, and right input gives a
 * negative roll. The ConstantForce's local upward force is propulsor while Vertical is positive
 * and zero otherwise.
 */
using UnityEngine;
[System.Serializable]
public class ThrusterController : MonoBehaviour {
public float propulsor;
public float torquecoeficient;
public ThrusterController() {
propulsor = 15;
torquecoeficient = 45;
}
public virtual void Update() {
this.rigidbody.freezeRotation = true;
this.transform.Rotate(0, 0, torquecoeficient * -Input.GetAxis("Horizontal") * Time.deltaTime);
if (Input.GetAxis("Vertical") > 0) {
Vector3 force = this.constantForce.relativeForce;
force.y = propulsor;
this.constantForce.relativeForce = force;
} else {
Vector3 force = this.constantForce.relativeForce;
force.y = 0;
this.constantForce.relativeForce = force;
}
}
}
