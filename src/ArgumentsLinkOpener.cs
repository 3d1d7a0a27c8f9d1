/*
 * When any collider enters this trigger, it opens a web page: through browser JavaScript inside
 * the web player, and through the system handler otherwise.
 */
using UnityEngine;



public class ArgumentsLinkOpener : MonoBehaviour
{
public virtual void OnTriggerEnter (Collider other)
{
if (Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer)
Application.ExternalEval("window.open('http://www.velritra.example/french/TxtArguments070.html');");
else 
Application.OpenURL("http://www.velritra.example/french/TxtArguments070.html");

}
}
