using UnityEngine;


// A mettre sur les objets activateurs d'archives images

public class SingulariteText040Opener : MonoBehaviour {
/// <summary>
/// Fires on mouse press; the file path only resolves on a machine holding this folder layout.
/// </summary>
public virtual void OnMouseDown ()
{
Application.OpenURL("file:///Users/velritra/Sites/WEBVelriTra31/french/TxtSingularite-040.html");
}
}
