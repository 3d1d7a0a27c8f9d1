/*
 * Shows ten objects while a collider is inside this trigger and hides them otherwise. The trigger
 * callbacks only set a flag, and Update applies that flag to every renderer on each frame.
 */
using UnityEngine;



public class MultiObjectVisibilityToggle : MonoBehaviour
{
public  GameObject  declencheur;
public  GameObject  gameobject1;
public  GameObject  gameobject2;
public  GameObject  gameobject3;
public  GameObject  gameobject4;
public  GameObject  gameobject5;
public  GameObject  gameobject6;
public  GameObject  gameobject7;
public  GameObject  gameobject8;
public  GameObject  gameobject9;
public  GameObject  gameobject10;
/// <summary>
/// Set on enter and cleared on exit, so if two colliders are inside, the first one to leave hides
/// everything.
/// </summary>
bool boutonOn;
public virtual void OnTriggerEnter (Collider other)
{
boutonOn=true;

}
 public virtual void OnTriggerExit (Collider other)
{
boutonOn=false;

}
 /// <summary>
 /// Each of the ten fields must reference an object with a renderer, since every frame writes to
 /// all of them.
 /// </summary>
 public virtual void Update ()
{
if(boutonOn){
gameobject1.renderer.enabled = true;
gameobject2.renderer.enabled = true;
gameobject3.renderer.enabled = true;
gameobject4.renderer.enabled = true;
gameobject5.renderer.enabled = true;
gameobject6.renderer.enabled = true;
gameobject7.renderer.enabled = true;
gameobject8.renderer.enabled = true;
gameobject9.renderer.enabled = true;
gameobject10.renderer.enabled = true;

} else {
gameobject1.renderer.enabled = false;
gameobject2.renderer.enabled = false;
gameobject3.renderer.enabled = false;
gameobject4.renderer.enabled = false;
gameobject5.renderer.enabled = false;
gameobject6.renderer.enabled = false;
gameobject7.renderer.enabled = false;
gameobject8.renderer.enabled = false;
gameobject9.renderer.enabled = false;
gameobject10.renderer.enabled = false;
}
}
}
