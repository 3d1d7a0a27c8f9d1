/*
 * Removes its own object as soon as any collision begins.
 */
using UnityEngine;
[System.Serializable]
public class DestroyOnCollision : MonoBehaviour {
public DestroyOnCollision() {
}
public virtual void OnCollisionEnter(Collision col) => Destroy(this.gameObject);
}
