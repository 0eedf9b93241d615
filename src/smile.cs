/*
 * Sets the Animator bool "Trigger2" to true whenever Smile is invoked.
 */
using UnityEngine;

public class smile : MonoBehaviour {

	private Animator anim;
	
	void Start () {
		anim = GetComponent<Animator> ();
	}
	
	public void Smile() {
		anim.SetBool ("Trigger2", true);
	}
}
