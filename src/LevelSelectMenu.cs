/*
 * Draws a centred 300 by 300 level menu in Spanish or English, following
 * ChangeLanguage.Spanish_English. Its buttons load scenes 1 to 4 by build index, flip the language
 * flag, or quit.
 */
using UnityEngine;
[System.Serializable]
public class LevelSelectMenu : MonoBehaviour {
public LevelSelectMenu() {
}
public virtual void OnGUI() {
// Integer division centres the group: on a 1024 by 768 screen it starts at 362, 234.
GUI.BeginGroup(new Rect((Screen.width / 2) - 150, (Screen.height / 2) - 150, 300, 300));
// The Spanish box is wider and further left than the English one so its longer title fits.
if (ChangeLanguage.Spanish_English) { GUI.Box(new Rect(10, 0, 270, 250), "Selecciona un nivel para empezar el ejemplo");
if (GUI.Button(new Rect(90, 40, 120, 30), "Zona de pruebas 1")) Application.LoadLevel(1);
if (GUI.Button(new Rect(90, 70, 120, 30), "Zona de pruebas 2")) Application.LoadLevel(2);
if (GUI.Button(new Rect(90, 100, 120, 30), "Zona de pruebas 3")) Application.LoadLevel(3);
if (GUI.Button(new Rect(90, 130, 120, 30), "Zona de pruebas 4")) Application.LoadLevel(4);
if (GUI.Button(new Rect(90, 160, 120, 30), "Cambiar Lenguaje")) ChangingLanguage();
if (GUI.Button(new Rect(90, 190, 120, 30), "Salir")) Application.Quit();
}
else{
GUI.Box(new Rect(25,0,250,250), "select a stage to begin the example");
if(GUI.Button(new Rect(90,40,120,30),"Proving Ground 1")) Application.LoadLevel(1);
if(GUI.Button(new Rect(90,70,120,30),"Proving Ground 2")) Application.LoadLevel(2);
if(GUI.Button(new Rect(90,100,120,30),"Proving ground 3")) Application.LoadLevel(3);
if(GUI.Button(new Rect(90,130,120,30),"Proving ground 4")) Application.LoadLevel(4);
if(GUI.Button(new Rect(90,160,120,30),"Change Language")) ChangingLanguage();
if(GUI.Button(new Rect(90,190,120,30),"Exit")) Application.Quit();
}
GUI.EndGroup();
}
/// <summary>
/// Flipping the shared static flag also switches every ChangeLanguage text on its next Update.
/// </summary>
public virtual void ChangingLanguage() {
if (ChangeLanguage.Spanish_English)
ChangeLanguage.Spanish_English = false;
else
ChangeLanguage.Spanish_English = true;
}
}
