/*
 * On mouse release, it opens an external website, by browser JavaScript in the web player or by
 * the system handler elsewhere.
 */
using UnityEngine;


public class ScamLinkOpener : MonoBehaviour
{
public virtual void OnMouseUp ()
{
if (Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer)
Application.ExternalEval("window.open('http://www.scam.fr/');");
else 
Application.OpenURL("http://www.scam.fr/");
}
}
