/*
 * Runs once when spawned. It pushes and damages every rigidbody whose collider overlaps the blast
 * sphere, emits particles for half a second if a ParticleEmitter is present, and then schedules
 * its own removal.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class ExplosionEffect : MonoBehaviour {
public float explosionRadius;
public float explosionPower;
public float explosionDamage;
public float explosionTime;
public ExplosionEffect() {
explosionRadius = 5f;
explosionPower = 10f;
explosionDamage = 100f;
explosionTime = 1f;
}
public virtual IEnumerator Start() {
Vector3 explosionPosition = this.transform.position;
Collider[] colliders = Physics.OverlapSphere(explosionPosition, this.explosionRadius);
foreach (Collider hit in colliders) {
if (!hit)
continue;
if (hit.rigidbody) {
hit.rigidbody.AddExplosionForce(this.explosionPower, explosionPosition, this.explosionRadius, 3f);
Vector3 closestPoint = hit.rigidbody.ClosestPointOnBounds(explosionPosition);
float distance = Vector3.Distance(closestPoint, explosionPosition);
// Damage falls off linearly from the closest bounds point: at distance 2 with radius 5, it is (1 -
// 0.4) * 100 = 60, and at the edge or beyond it is 0.
float hitPoints = 1f - Mathf.Clamp01(distance / this.explosionRadius);
hitPoints *= this.explosionDamage;
hit.rigidbody.SendMessageUpwards("ApplyDamage", hitPoints, SendMessageOptions.DontRequireReceiver);
}
}
if (this.particleEmitter) {
this.particleEmitter.emit = true;
yield return new WaitForSeconds(0.5f);
this.particleEmitter.emit = false;
}
// The timer starts after the particle wait, so with an emitter the object lasts about 1.5 seconds.
Destroy(this.gameObject, this.explosionTime);
}
}
