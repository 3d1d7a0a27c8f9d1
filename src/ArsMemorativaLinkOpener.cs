using UnityEngine;


// A mettre sur le terminal de lancement d'un film: c'est un object activateur sur lequel on verra soit un film soit une image d'archive-bitstream

public class ArsMemorativaLinkOpener : MonoBehaviour { public virtual void OnTriggerEnter (Collider other)
{
// In the web player the page opens through the host page's JavaScript; elsewhere the system opens
// the link.
if (Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer)
Application.ExternalEval("window.open('http://www.miledex.example/mov/ArsMemorativa-Francogrid-1024H264.mov');");
else 
Application.OpenURL("http://www.miledex.example/mov/ArsMemorativa-Francogrid-1024H264.mov");

}
}
