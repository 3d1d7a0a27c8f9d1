/*
 * Any collider entering this trigger opens an external website: through browser JavaScript in the
 * web player, and through the system handler otherwise.
 */
using UnityEngine;



public class McLuhanLinkOpener : MonoBehaviour { public virtual void OnTriggerEnter (Collider other)
{
if (Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer)
Application.ExternalEval("window.open('http://marshallmcluhanspeaks.com/');");
else 
Application.OpenURL("http://marshallmcluhanspeaks.com/");

}
}
