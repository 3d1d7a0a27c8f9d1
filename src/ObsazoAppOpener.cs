/*
 * Clicking this object asks the system to open a local application.
 */
using UnityEngine;



public class ObsazoAppOpener : MonoBehaviour {
public virtual void OnMouseDown ()
{
Application.OpenURL("file:///Users/Mediascam3d/Obsazo-MacIntel.app");
}
}
