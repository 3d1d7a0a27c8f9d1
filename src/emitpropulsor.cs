/*
 * While Vertical is positive, it emits particles, pulses the light and repeats jetsound at most
 * every soundrate seconds. Otherwise emission and light are turned off.
 */
using UnityEngine;
[System.Serializable]
public class emitpropulsor : MonoBehaviour {
public UnityEngine.AudioClip jetsound;
public float soundrate;
private float nextsound;
public float duration;
public emitpropulsor() {
soundrate = 0.02f;
duration = 1f;
}
public virtual void Update() {
if (Input.GetAxis("Vertical") > 0) {
this.particleEmitter.emit = true;
float phase = Time.time / duration * 2 * Mathf.PI;
// The cosine maps to 0..1 with period duration: at time 0.5 with duration 1, cos(π) gives 0, so
// the intensity swings between 0 and 3.
float mul = Mathf.Cos(phase) * 0.5f + 0.5f;
this.light.intensity = mul * 3;
if (Time.time > nextsound) {
if (jetsound) this.audio.PlayOneShot(jetsound);
nextsound = Time.time + soundrate;
}
} else {
this.particleEmitter.emit = false;
this.light.intensity = 0;
}
}
}
