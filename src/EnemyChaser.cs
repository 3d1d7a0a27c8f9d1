/*
 * Chases the object tagged Player, found once at Start. While moving, each Update starts a
 * one-step coroutine that turns toward the target on the horizontal plane and advances. Within 1.5
 * units it sends ApplyDamage of 5 and pauses. After more than one second of accumulated pause, the
 * chase resumes, so hits land at most about once per second.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class EnemyChaser : MonoBehaviour {
private bool ismoving;
private GameObject target;
public int enemyvelocity;
private float attackPause;
public EnemyChaser() => enemyvelocity = 5;
public virtual void Start() {
this.target = GameObject.FindWithTag("Player");
this.ismoving = true;
}
public virtual void Update() {
if (!this.ismoving) {
this.attackPause += Time.deltaTime;
if (this.attackPause > 1) {
this.ismoving = true;
this.attackPause = 0;
}
} else {
if (target) {
StartCoroutine(ChasePlayer(target));
}
}
}
public virtual IEnumerator ChasePlayer(GameObject target) {
Vector3 direction = target.transform.position - this.transform.position;
direction.y = 0;
this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.LookRotation(direction), 3 * Time.deltaTime);
this.transform.eulerAngles = new Vector3(0, this.transform.eulerAngles.y, 0);
Vector3 forward = this.transform.TransformDirection(Vector3.forward);
// Speed scales with how directly the enemy faces the target, clamped to 0..1, so it barely moves
// until turned.
float speedModifier = Vector3.Dot(forward, direction.normalized);
speedModifier = Mathf.Clamp01(speedModifier);
if (Vector3.Distance(this.transform.position, target.transform.position) < 1.5f) {
this.ismoving = false;
target.SendMessageUpwards("ApplyDamage", 5, SendMessageOptions.DontRequireReceiver);
} else {
direction = forward * this.enemyvelocity * speedModifier;
// It moves through a CharacterController when one is present. Otherwise it sets rigidbody velocity
// and forces y to -1 to keep the body pressed down.
if (this.GetComponent(typeof(CharacterController))) {
((CharacterController)this.GetComponent(typeof(CharacterController))).SimpleMove(direction);
} else {
this.rigidbody.velocity = direction;
Vector3 velocity = this.rigidbody.velocity;
velocity.y = -1;
this.rigidbody.velocity = velocity;
}
}
yield return null;
}
}
