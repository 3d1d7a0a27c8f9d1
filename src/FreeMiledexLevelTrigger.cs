/*
 * Loads the scene "03-FreeMiledex" as soon as any collider enters this trigger.
 */
using UnityEngine;



public class FreeMiledexLevelTrigger : MonoBehaviour { public virtual void OnTriggerEnter (Collider other)
{
Application.LoadLevel("03-FreeMiledex");

}
}
