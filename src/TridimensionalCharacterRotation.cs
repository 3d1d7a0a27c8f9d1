/*
 * After movement each frame, it eases the object's rotation toward its horizontal direction of
 * travel with a 10 * deltaTime lerp factor.
 */
using UnityEngine;
[System.Serializable]
public class TridimensionalCharacterRotation : MonoBehaviour {
private Vector3 LastPosition;
private Vector3 ActualPosition;
public TridimensionalCharacterRotation() {
LastPosition = Vector3.zero;
ActualPosition = Vector3.zero;
}
public virtual void LateUpdate() {
ActualPosition = this.transform.position;
// Heights are zeroed so purely vertical motion, like falling, leaves both positions equal. That
// skips LookRotation and keeps the character from tilting.
ActualPosition.y = 0;
if (this.LastPosition != this.ActualPosition) {
Quaternion Rotation = Quaternion.LookRotation(ActualPosition - LastPosition, this.transform.TransformDirection(Vector3.up));
this.transform.rotation = Quaternion.Lerp(this.transform.rotation, Rotation, 10 * Time.deltaTime);
}
LastPosition = this.transform.position;
LastPosition.y = 0;
}
}
