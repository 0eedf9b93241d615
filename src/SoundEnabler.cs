using UnityEngine;

public class SoundEnabler : MonoBehaviour {
	AudioListener aL;

	void Start () {		
		aL = gameObject.GetComponent<AudioListener> ();
		if (Sound.Instance.sound) {
			aL.enabled = true;
		} else {
			aL.enabled = false;
		}
	}	

	void Update () {
		// Read every frame so a toggle takes effect without reloading the scene.
		if (Sound.Instance.sound) {
			aL.enabled = true;
		} else {
			aL.enabled = false;
		}
	}
}
