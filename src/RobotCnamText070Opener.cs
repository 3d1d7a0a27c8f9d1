using UnityEngine;


// A mettre sur les objets activateurs d'archives images

public class RobotCnamText070Opener : MonoBehaviour {
/// <summary>
/// Fires on mouse press; this one points into the english text folder.
/// </summary>
public virtual void OnMouseDown ()
{
Application.OpenURL("file:///Users/velritra/Sites/WEBVelriTra31/english/TxtRobotCNAM070.html");
}
}
