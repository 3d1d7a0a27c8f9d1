using UnityEngine;
[System.Serializable]
public class CharacterControllerPush : MonoBehaviour {
public float pushPower;
public CharacterControllerPush() => pushPower = 2f;
public virtual void OnControllerColliderHit(ControllerColliderHit hit) {
Rigidbody body = hit.collider.attachedRigidbody;
// Static and kinematic bodies are not pushed.
if ((body == null || body.isKinematic))
return;
// Hits while moving clearly downward, such as landing on a box, do not push it.
if (!(hit.moveDirection.y >= -0.3f))
return;
float _x = hit.moveDirection.x;
float _y = 0;
Vector3 _local0;
Vector3 _local4 = hit.moveDirection;
// Push velocity is horizontal only, so a body is not lifted or pressed into the floor.
_local0 = new Vector3(_x, _y, _local4.z);
body.velocity = _local0 * this.pushPower;
}
}
