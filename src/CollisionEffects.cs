/*
 * On the first contact of a collision, it spawns whichever optional prefabs are assigned at the
 * first contact point, rotated so their up axis follows the surface normal. It can also send
 * ApplyDamage up the struck collider's hierarchy, then destroys its own object.
 */
using UnityEngine;
[System.Serializable]
public class CollisionEffects : MonoBehaviour {
public GameObject decal;
public GameObject particlesatdie;
public GameObject ExplosionPrefab;
public GameObject Fracturedprefab;
public bool dodamage;
public int damage;
public CollisionEffects() {
}
public virtual void OnCollisionEnter(Collision collision) {
ContactPoint contact = collision.contacts[0];
Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
Vector3 pos = contact.point;
if (decal)
if(collision.gameObject.tag == "Scenario") Instantiate(decal, (contact.point + (contact.normal * .1f)), Quaternion.FromToRotation(Vector3.up, contact.normal));
if (particlesatdie) Instantiate(particlesatdie, pos, rot);
if (Fracturedprefab) Instantiate(Fracturedprefab, pos, rot);
if (ExplosionPrefab) Instantiate(ExplosionPrefab, pos, rot);
if (this.dodamage) {
collision.collider.SendMessageUpwards("ApplyDamage", this.damage, SendMessageOptions.DontRequireReceiver);
}
Destroy(this.gameObject);
}
}
