/*
 * On mouse release, it opens an external website: through browser JavaScript in the web player,
 * and through the system handler on other platforms.
 */
using UnityEngine;


public class LaSpiraleLinkOpener : MonoBehaviour
{
public virtual void OnMouseUp ()
{
if (Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer)
Application.ExternalEval("window.open('http://www.laspirale.org/');");
else 
Application.OpenURL("http://www.laspirale.org/");
}
}
