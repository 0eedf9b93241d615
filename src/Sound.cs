using UnityEngine;

public class Sound : MonoBehaviour {
	public static Sound Instance;
	
	public bool sound = true;
	void Awake() {
		// A scene loaded again brings a second copy: the kept one and its flag stay.
		if (Instance != null) {
			Destroy (gameObject);
			return;
		}
		Instance = this;
		// Kept across scene loads so the sound flag survives switching scenes.
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () {

	}
}
