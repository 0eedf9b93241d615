/*
 * Sets the Animator bool "Trigger" to true whenever AHDOWN is invoked.
 */
using UnityEngine;

public class AH : MonoBehaviour {

	private Animator anim;

	void Start () {
		anim = GetComponent<Animator> ();
	}

	public void AHDOWN() {
		anim.SetBool ("Trigger", true);
	}
}
