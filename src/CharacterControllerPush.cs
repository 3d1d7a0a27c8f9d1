/*
 * Pushes non-kinematic rigidbodies the controller walks into. Mostly downward contacts, such as
 * standing on a body, are ignored, and only the horizontal part of the move becomes velocity.
 */
using UnityEngine;
[System.Serializable]
public class CharacterControllerPush : MonoBehaviour {
public float pushPower;
public CharacterControllerPush() => pushPower = 2f;
public virtual void OnControllerColliderHit(ControllerColliderHit hit) {
Rigidbody body = hit.collider.attachedRigidbody;
if (body == null || body.isKinematic)
return;
if (hit.moveDirection.y < -0.3f)
return;
Vector3 pushDir = new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z);
body.velocity = pushDir * this.pushPower;
}
}
