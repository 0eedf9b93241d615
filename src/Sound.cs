using UnityEngine;

public class Sound : MonoBehaviour {
	public static Sound Instance;
	
	public bool sound = true;
	void Awake() {
		Instance = this;
		// Kept across scene loads so the sound flag survives switching scenes.
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () {

	}
}
