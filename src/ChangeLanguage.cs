/*
 * Every frame sets this object's GUIText to one of two strings, chosen by the shared static flag
 * that the level menu toggles.
 */
using UnityEngine;
[System.Serializable]
public class ChangeLanguage : MonoBehaviour {
[System.NonSerialized]
public static bool Spanish_English;
public string Spanishtranslation;
public string Englishtranslation;
public ChangeLanguage() {
}
public virtual void Update() {
if (ChangeLanguage.Spanish_English)
this.guiText.text = Spanishtranslation;
else
this.guiText.text = Englishtranslation;
}
}
