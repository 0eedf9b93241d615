/*
 * Loads the scene named "MainScene" whenever goToMainScene is invoked.
 */
using UnityEngine;

public class StartButton : MonoBehaviour {

	public void goToMainScene() {
		Application.LoadLevel ("MainScene");
	}
}
