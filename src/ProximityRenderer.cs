using UnityEngine;
[System.Serializable]
public class ProximityRenderer : MonoBehaviour {
public float proximite;
public GameObject Objet;
public GameObject declencheur;
public GameObject ObjetBis;
public ProximityRenderer() => proximite = 2;
public virtual void Update() {
// Any distance to the trigger under proximite shows Objet, otherwise both objects are hidden.
float distance = Vector3.Distance(this.declencheur.transform.position, this.transform.position);
if (distance < this.proximite)
this.Objet.renderer.enabled = true;
else {
if (distance < this.proximite)
this.ObjetBis.renderer.enabled = true;
else {
this.Objet.renderer.enabled = false;
this.ObjetBis.renderer.enabled = false;
}
}
}
}
