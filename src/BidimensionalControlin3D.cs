/*
 * Moves a CharacterController along world X from horizontal input, turns it to face right (yaw 90)
 * or left (yaw 270), and handles jumping and gravity. Input is read only while grounded, and
 * grounded comes from the previous step's Move flags, so in the air the last horizontal velocity
 * carries on.
 */
using UnityEngine;
[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class BidimensionalControlin3D : MonoBehaviour {
public float speed;
public float jumpSpeed;
public float gravity;
public int startangle;
private Vector3 moveDirection;
private bool grounded;
public BidimensionalControlin3D() {
speed = 6f;
jumpSpeed = 8f;
gravity = 20f;
startangle = 90;
moveDirection = Vector3.zero;
}
public virtual void Start() {
Vector3 angles = this.transform.eulerAngles;
angles.y = this.startangle;
this.transform.eulerAngles = angles;
}
public virtual void FixedUpdate() {
if (this.grounded) {
this.moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, 0);
if (Input.GetAxis("Horizontal") > 0) {
// Within five degrees of facing right the yaw snaps to exactly 90. Otherwise it keeps turning at
// 360 degrees per second while already moving; from 270 that takes half a second.
if (this.transform.eulerAngles.y > 85 && this.transform.eulerAngles.y < 95) {
Vector3 angles = this.transform.eulerAngles;
angles.y = 90;
this.transform.eulerAngles = angles;
this.moveDirection = this.moveDirection * this.speed;
} else {
this.transform.RotateAround(this.transform.position, Vector3.up, -360 * Time.deltaTime);
this.moveDirection = this.moveDirection * this.speed;
}
}
if (Input.GetAxis("Horizontal") < 0) {
if (this.transform.eulerAngles.y > 265 && this.transform.eulerAngles.y < 275) {
Vector3 angles = this.transform.eulerAngles;
angles.y = 270;
this.transform.eulerAngles = angles;
this.moveDirection = this.moveDirection * this.speed;
} else {
this.transform.RotateAround(this.transform.position, Vector3.up, 360 * Time.deltaTime);
this.moveDirection = this.moveDirection * this.speed;
}
}
if (Input.GetButton("Jump")) {
this.moveDirection.y = this.jumpSpeed;
if (Input.GetAxis("Horizontal") > 0) {
Vector3 angles = this.transform.eulerAngles;
angles.y = 90;
this.transform.eulerAngles = angles;
} else {
if (Input.GetAxis("Horizontal") < 0) {
Vector3 angles = this.transform.eulerAngles;
angles.y = 270;
this.transform.eulerAngles = angles;
}
}
}
}
// Gravity is applied after input, so a grounded step ends slightly downward and CollidedBelow
// stays set. With gravity 20 and a 0.02 s step, a jump of 8 loses 0.4 per step and peaks after 20
// steps.
this.moveDirection.y = this.moveDirection.y - (this.gravity * Time.deltaTime);
CharacterController controller = (CharacterController)this.GetComponent(typeof(CharacterController));
CollisionFlags flags = controller.Move(this.moveDirection * Time.deltaTime);
this.grounded = (flags & CollisionFlags.CollidedBelow) != 0;
}
}
