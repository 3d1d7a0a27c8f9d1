using UnityEngine;


// A mettre sur les objets activateurs d'archives images

public class SingulariteText010Opener : MonoBehaviour {
/// <summary>
/// Fires on mouse press rather than release, unlike the link openers.
/// </summary>
public virtual void OnMouseDown ()
{
// The file path only resolves on a machine holding this folder layout.
Application.OpenURL("file:///Users/velritra/Sites/WEBVelriTra31/french/TxtSingularite-010.html");
}
}
