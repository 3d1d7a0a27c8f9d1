using UnityEngine;
[System.Serializable]
public class CameraMovement : MonoBehaviour {
public float cameraspeedmovement;
public int ScrollWheellimit;
private int ScrollWheelminPush;
public int ScrollCount;
public int speedrotation;
public CameraMovement() {
// Zoom is tracked in steps: ScrollCount starts at 5 and may range from ScrollWheelminPush, which
// stays 0, up to ScrollWheellimit 10.
cameraspeedmovement = 6;
ScrollWheellimit = 10;
ScrollCount = 5;
speedrotation = 2;
}
public virtual void Start() {
float _x = 45;
Vector3 _local0 = this.transform.eulerAngles;
_local0.x = _x;
this.transform.eulerAngles = _local0;
}
public virtual void Update() {
// Movement is in the rig's own rotated frame, so panning follows the current yaw.
if (Input.GetAxis("Horizontal") != 0)
this.transform.localPosition = this.transform.localPosition + this.transform.localRotation * new Vector3(Input.GetAxis("Horizontal") * Time.deltaTime * this.cameraspeedmovement, (0), (0));
if (Input.GetAxis("Vertical") != 0)
this.transform.localPosition = this.transform.localPosition + this.transform.localRotation * new Vector3((0), Input.GetAxis("Vertical") * Time.deltaTime * this.cameraspeedmovement, Input.GetAxis("Vertical") * Time.deltaTime * this.cameraspeedmovement);
// Scrolling up is allowed only below the limit; each notch raises the camera by
// cameraspeedmovement times the wheel value and counts one step.
if (!(Input.GetAxis("Mouse ScrollWheel") <= 0) && this.ScrollCount >= this.ScrollWheelminPush && this.ScrollCount < this.ScrollWheellimit) {
float _y = (((Camera)this.camera)).transform.position.y + this.cameraspeedmovement * Input.GetAxis("Mouse ScrollWheel");
Vector3 _local1 = (((Camera)this.camera)).transform.position;
_local1.y = _y;
(((Camera)this.camera)).transform.position = _local1;
ScrollCount++;
}
// Scrolling down is allowed only above the minimum, so the count stays within 0 to
// ScrollWheellimit.
if (!(Input.GetAxis("Mouse ScrollWheel") >= 0) && this.ScrollCount > this.ScrollWheelminPush && this.ScrollCount <= this.ScrollWheellimit) {
float _y0 = (((Camera)this.camera)).transform.position.y + this.cameraspeedmovement * Input.GetAxis("Mouse ScrollWheel");
Vector3 _local2 = (((Camera)this.camera)).transform.position;
_local2.y = _y0;
(((Camera)this.camera)).transform.position = _local2;
ScrollCount--;
}
if (Input.GetKey(KeyCode.Q))
this.transform.RotateAround(this.transform.localPosition, Vector3.up, -this.speedrotation);
if (Input.GetKey(KeyCode.E))
this.transform.RotateAround(this.transform.localPosition, Vector3.up, this.speedrotation);
}
}
