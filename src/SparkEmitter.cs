/*
 * While a collision persists with relative speed above 0.1, it spawns Sparks at the first contact
 * point, up along the normal. It does so at most once every timerate seconds, so 0.1 allows about
 * ten per second.
 */
using UnityEngine;
[System.Serializable]
public class SparkEmitter : MonoBehaviour {
public GameObject Sparks;
public float timerate;
private float nextinstance;
public SparkEmitter() => timerate = 0.1f;
public virtual void OnCollisionStay(Collision collision) {
ContactPoint contact = collision.contacts[0];
Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
Vector3 pos = contact.point;
if (collision.relativeVelocity.magnitude > 0.1f) {
if (Time.time > nextinstance) {
nextinstance = Time.time + timerate;
Instantiate(this.Sparks, pos, rot);
}
}
}
}
