using UnityEngine;


// A mettre sur les objets activateurs d'archives images

public class SingulariteText010RepeatOpener : MonoBehaviour {
/// <summary>
/// Opens the same text as SingulariteText010Opener, on mouse press.
/// </summary>
public virtual void OnMouseDown ()
{
Application.OpenURL("file:///Users/velritra/Sites/WEBVelriTra31/french/TxtSingularite-010.html");
}
}
