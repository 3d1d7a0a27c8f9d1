/*
 * On start, it can stretch this GUITexture to fill the screen around its centre and resets time
 * scale to 1. Escape quits and Jump loads scene 1.
 */
using UnityEngine;
[System.Serializable]
public class TitleScreen : MonoBehaviour {
public bool isscriptattachedonguitexture;
public GUIText texto;
public string flickeringtext;
private float Fadetexttime;
public TitleScreen() {
}
public virtual void Start() {
if (isscriptattachedonguitexture) {
Rect inset = this.guiTexture.pixelInset;
inset.x = -Screen.width * 0.5f;
inset.y = -Screen.height * 0.5f;
inset.width = Screen.width;
inset.height = Screen.height;
this.guiTexture.pixelInset = inset;
}
Time.timeScale = 1;
}
public virtual void Update() {
if (Input.GetKeyDown(KeyCode.Escape)) Application.Quit();
if (Input.GetButtonDown("Jump")) Application.LoadLevel(1);
// The flicker cycle shows texto for one second, clears it for the next, restores it at two seconds
// and restarts.
if (Fadetexttime < 1)
Fadetexttime += Time.deltaTime;
else {
texto.text = string.Empty;
Fadetexttime += Time.deltaTime;
if (Fadetexttime >= 2) {
texto.text = flickeringtext;
Fadetexttime = 0;
}
}
}
}
