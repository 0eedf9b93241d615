/*
 * Keeps this object's AudioListener enabled only while the shared Sound flag is on. It rechecks
 * every frame, so toggles take effect at once.
 */
using UnityEngine;

public class SoundEnabler : MonoBehaviour {
	AudioListener listener;

	void Start () {		
		listener = gameObject.GetComponent<AudioListener> ();
		if (Sound.Instance.sound) {
			listener.enabled = true;
		} else {
			listener.enabled = false;
		}
	}	

	void Update () {
		if (Sound.Instance.sound) {
			listener.enabled = true;
		} else {
			listener.enabled = false;
		}
	}
}
