/*
 * Shows one object's renderer while a collider is in this trigger and hides it after exit; Update
 * applies the flag each frame.
 */
using UnityEngine;



public class SingleObjectVisibilityToggle : MonoBehaviour
{
public  GameObject  declencheur;
public  GameObject  gameobject1;
bool boutonOn;
public virtual void OnTriggerEnter (Collider other)
{
boutonOn=true;

}
 public virtual void OnTriggerExit (Collider other)
{
boutonOn=false;

}
 public virtual void Update ()
{
if(boutonOn) gameobject1.renderer.enabled = true; else gameobject1.renderer.enabled = false;
}
}
