/*
 * Draws two buttons in a group at the bottom-right corner of the screen; they open and close a
 * centred window that shows a line of text. Start computes every position from the screen size
 * once, so the layout does not follow later resizes.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;
using Runtime = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class exempleGUI : MonoBehaviour {
	
	public int grpBoutonLargeur;
	public int grpBoutonHauteur;
	private float grpBoutonPosX;
	private float grpBoutonPosY;
	private int fenetreLargeur;
	private int fenetreHauteur;
	private bool fenetreOuverte;
	private Rect fenetreRect;

	public exempleGUI () {
		grpBoutonLargeur = 170;
		grpBoutonHauteur = 100;
	}

	virtual public void Start() {
		grpBoutonPosX = (Screen.width - grpBoutonLargeur);
		grpBoutonPosY = (Screen.height - grpBoutonHauteur);
		// Integer division: on a 1024 by 768 screen, the window is 256 by 384 and is placed at
		// 384, 192 to centre it.
		fenetreLargeur = (Screen.width / 4);
		fenetreHauteur = (Screen.height / 2);
		int fenetrePosX = ((Screen.width - fenetreLargeur) / 2);
		int fenetrePosY = ((Screen.height - fenetreHauteur) / 2);
		fenetreOuverte = false;
		fenetreRect = new Rect(fenetrePosX, fenetrePosY, fenetreLargeur, fenetreHauteur);
	}
	virtual public void OnGUI() {
		GUI.BeginGroup(new Rect(grpBoutonPosX, grpBoutonPosY, grpBoutonLargeur, grpBoutonHauteur));
		if (GUI.Button(new Rect(2, 0, 150, 40), "Appuyer sur C pour changer de camera")) {
			fenetreOuverte = true;
			Debug.Log("ouvrirFenetre");
		}
		if (GUI.Button(new Rect(2, 50, 150, 40), "Fermer la fenêtre")) {
			fenetreOuverte = false;
			Debug.Log("fermerFenetre");
		}
		GUI.EndGroup();
		if (fenetreOuverte) {
			// Storing the returned rect keeps the window's position from frame to frame; the
			// delegate ignores the window id.
			fenetreRect = GUI.Window(0, fenetreRect, new GUI.WindowFunction(delegate(int id) { this.fenetreFonction(); }), "Nom de la fenêtre");
		}
	}
	virtual public void fenetreFonction() {
		GUI.Label(new Rect(10, 20, fenetreLargeur, fenetreHauteur), "Du texte dans la fenêtre");
	}
	virtual public void Main() {
	}
}
