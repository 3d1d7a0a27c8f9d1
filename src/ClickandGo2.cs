/*
 * A Fire1 click raycasts from cam through the mouse and marks the player as moving toward the hit
 * point. While moving, each Update starts a one-step coroutine that turns toward the point and
 * moves forward with SimpleMove. Movement stops within one unit of the point, or on a controller
 * hit that isn't downward and whose z movement is below 1.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class ClickandGo2 : MonoBehaviour {
public Camera cam;
public int playervelocity;
private bool ismoving;
public ClickandGo2() => playervelocity = 6;
private RaycastHit hit;
public virtual void Update() {
Ray ray = cam.ScreenPointToRay(Input.mousePosition);
if (Input.GetButtonDown("Fire1") && Physics.Raycast(ray, out hit, float.PositiveInfinity)) ismoving = true;
if (ismoving) {
StartCoroutine(GoToPoint(hit.point));
}
}
public virtual void OnControllerColliderHit(ControllerColliderHit col) {
if (col.moveDirection.y < -0.3f)
return;
if (col.moveDirection.z < 1)
ismoving = false;
}
public virtual IEnumerator GoToPoint(Vector3 pos) {
Vector3 direction = pos - this.transform.position;
this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.LookRotation(direction), 10 * Time.deltaTime);
this.transform.eulerAngles = new Vector3(0, this.transform.eulerAngles.y, 0);
Vector3 forward = this.transform.TransformDirection(Vector3.forward);
float speedModifier = Vector3.Dot(forward, direction.normalized);
// The clamped dot product slows the player while it turns. Facing the target gives full speed,
// while facing 90 degrees or more away gives 0 until the turn catches up.
speedModifier = Mathf.Clamp01(speedModifier);
if (Vector3.Distance(pos, this.transform.position) < 1)
ismoving = false;
else {
direction = forward * this.playervelocity * speedModifier;
((CharacterController)this.GetComponent(typeof(CharacterController))).SimpleMove(direction);
}
yield return null;
}
}
