/*
 * Clicking this object asks the system to open a local movie file.
 */
using UnityEngine;



public class GeomorphMovieFileOpener : MonoBehaviour {
public virtual void OnMouseDown ()
{
Application.OpenURL("file:///Users/velritra/Sites/WEBVelriTra31/ShortFilms/GEOMORPH-2-H264.mov");
}
}
