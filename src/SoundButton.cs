/*
 * Flips the shared sound flag on the persistent Sound instance.
 */
using UnityEngine;

public class SoundButton : MonoBehaviour {
	public void switchSound() {
		Sound.Instance.sound = !Sound.Instance.sound;
	}
}
