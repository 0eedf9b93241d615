/*
 * Loads the scene named "Menu" whenever goToMenu is invoked.
 */
using UnityEngine;

public class MenuButton : MonoBehaviour {
	public void goToMenu() {
		Application.LoadLevel ("Menu");
	}
}
