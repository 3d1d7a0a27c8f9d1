/*
 * On mouse release over this object, it opens a text page: through browser JavaScript in the web
 * player, and through the system handler elsewhere.
 */
using UnityEngine;


public class EgregoreTextLinkOpener : MonoBehaviour
{
public virtual void OnMouseUp ()
{
if (Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer)
Application.ExternalEval("window.open('http://www.velritra.example/french/TxtEgregore2050-010.html');");
else 
Application.OpenURL("http://www.velritra.example/french/TxtEgregore2050-010.html");
}
}
