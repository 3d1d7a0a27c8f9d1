/*
 * Switches between two camera setups and enables mouse-look scripts while the left button is held.
 * Each Update first applies the previous frame's camState to the four camObjects, then reads the
 * toggles, so a switch shows one frame later. camState starts at 0, so the first frame changes
 * nothing, and the lock cursor state is set only when camScripts is non-empty.
 */
using UnityEngine;
[System.Serializable]
public class CamControl : MonoBehaviour {
public UnityEngine.MonoBehaviour[] camScripts;
public UnityEngine.GameObject[] camObjects;
private int camState;
private bool mouseLook;
private bool thirdPerson;
[System.NonSerialized]
public static bool forceFirst;
public CamControl() {
}
public virtual void Start() => thirdPerson = true;
public virtual void Update() {
if (forceFirst) {
forceFirst = false;
thirdPerson = false;
}
if (Input.GetKey(KeyCode.Mouse0))
mouseLook = true;
if (Input.GetKeyUp(KeyCode.Mouse0))
mouseLook = false;
foreach (MonoBehaviour script in this.camScripts) {
if (!mouseLook) {
script.enabled = false;
Screen.lockCursor = false;
} else {
script.enabled = true;
Screen.lockCursor = true;
}
}
if (camState == 1) {
this.camObjects[0].active = true;
this.camObjects[1].active = true;
this.camObjects[2].active = false;
this.camObjects[3].active = false;
} else {
if (camState == 2) {
this.camObjects[0].active = false;
this.camObjects[1].active = false;
this.camObjects[2].active = true;
this.camObjects[3].active = true;
}
}
if (Input.GetKeyDown("x"))
thirdPerson = !this.thirdPerson;
if (Input.GetMouseButton(2))
thirdPerson = true;
if (this.thirdPerson)
camState = 2;
if (!this.thirdPerson)
camState = 1;
}
}
[System.Serializable]
public class values {
public float speed;
public float jSpeed;
public float fSpeed;
public float rSpeed;
public float gravity;
public values() {
}
}
