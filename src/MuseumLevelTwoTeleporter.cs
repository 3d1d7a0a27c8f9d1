/*
 * A "Player"-tagged collider loads the second museum level and plays the sound; any other collider
 * stops it and logs.
 */
using UnityEngine;



public class MuseumLevelTwoTeleporter : MonoBehaviour { public virtual void OnTriggerEnter (Collider  joueur)
{
if (joueur.tag == "Player")
{
Application.LoadLevel("Open-MileDex-Level-02");
audio.Play();
Debug.Log("teleportation terminee");
}
else
{
audio.Stop();
Debug.Log("un objet a tente le passage");
}


}
}
