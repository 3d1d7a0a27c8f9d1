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
// Centering the inset on the texture's anchor and sizing it to the screen makes it cover the full
// screen.
float _x = (-Screen.width * 0.5f);
Rect _local0 = (((GUITexture)this.guiTexture)).pixelInset;
_local0.x = _x;
(((GUITexture)this.guiTexture)).pixelInset = _local0;
float _y = (-Screen.height * 0.5f);
Rect _local1 = (((GUITexture)this.guiTexture)).pixelInset;
_local1.y = _y;
(((GUITexture)this.guiTexture)).pixelInset = _local1;
int _width = Screen.width;
Rect _local2 = (((GUITexture)this.guiTexture)).pixelInset;
_local2.width = _width;
(((GUITexture)this.guiTexture)).pixelInset = _local2;
int _height = Screen.height;
Rect _local3 = (((GUITexture)this.guiTexture)).pixelInset;
_local3.height = _height;
(((GUITexture)this.guiTexture)).pixelInset = _local3;
}
// Resets time scale in case the last scene left the game paused.
Time.timeScale = 1;
}
public virtual void Update() {
if (Input.GetKeyDown(KeyCode.Escape)) Application.Quit();
// Jump starts scene 1.
if (Input.GetButtonDown("Jump")) Application.LoadLevel(1);
// The text blinks on a two second cycle: visible while under one second, blank from one to two,
// then reset.
if (!(Fadetexttime >= 1))
Fadetexttime += Time.deltaTime;
else {
// Clearing the text every frame in the second half keeps it hidden until the reset restores it.
texto.text = string.Empty;
Fadetexttime += 1 * Time.deltaTime;
if (!(Fadetexttime < 2)) {
texto.text = flickeringtext;
Fadetexttime = 0;
}
}
}
}
