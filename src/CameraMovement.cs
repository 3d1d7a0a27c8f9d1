/*
 * Drives a tilted overhead camera: panning with the movement axes, height steps with the scroll
 * wheel, and yaw with Q and E.
 */
using UnityEngine;
[System.Serializable]
public class CameraMovement : MonoBehaviour {
public float cameraspeedmovement;
public int ScrollWheellimit;
private int ScrollWheelminPush;
public int ScrollCount;
public int speedrotation;
public CameraMovement() {
cameraspeedmovement = 6;
ScrollWheellimit = 10;
ScrollCount = 5;
speedrotation = 2;
}
public virtual void Start() {
Vector3 angles = this.transform.eulerAngles;
angles.x = 45;
this.transform.eulerAngles = angles;
}
public virtual void Update() {
if (Input.GetAxis("Horizontal") != 0)
this.transform.localPosition = this.transform.localPosition + this.transform.localRotation * new Vector3(Input.GetAxis("Horizontal") * Time.deltaTime * this.cameraspeedmovement, 0, 0);
if (Input.GetAxis("Vertical") != 0)
this.transform.localPosition = this.transform.localPosition + this.transform.localRotation * new Vector3(0, Input.GetAxis("Vertical") * Time.deltaTime * this.cameraspeedmovement, Input.GetAxis("Vertical") * Time.deltaTime * this.cameraspeedmovement);
if (Input.GetAxis("Mouse ScrollWheel") > 0 && this.ScrollCount >= this.ScrollWheelminPush && this.ScrollCount < this.ScrollWheellimit) {
Vector3 position = this.camera.transform.position;
position.y += this.cameraspeedmovement * Input.GetAxis("Mouse ScrollWheel");
this.camera.transform.position = position;
ScrollCount++;
}
if (Input.GetAxis("Mouse ScrollWheel") < 0 && this.ScrollCount > this.ScrollWheelminPush && this.ScrollCount <= this.ScrollWheellimit) {
Vector3 position = this.camera.transform.position;
position.y += this.cameraspeedmovement * Input.GetAxis("Mouse ScrollWheel");
this.camera.transform.position = position;
ScrollCount--;
}
if (Input.GetKey(KeyCode.Q))
this.transform.RotateAround(this.transform.localPosition, Vector3.up, -this.speedrotation);
if (Input.GetKey(KeyCode.E))
this.transform.RotateAround(this.transform.localPosition, Vector3.up, this.speedrotation);
}
}
