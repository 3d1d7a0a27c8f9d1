/*
 * A "Player"-tagged collider loads the next festival scene and stops the sound; anything else
 * plays it and logs.
 */
using UnityEngine;



public class FestivalLevel03Trigger : MonoBehaviour { public virtual void OnTriggerEnter (Collider  joueur)
{
if (joueur.tag == "Player")
{
Application.LoadLevel("N00FestivalSF-03");
audio.Stop();

}
else
{
audio.Play();
Debug.Log("Un Objet est tombé");
}

}
}
