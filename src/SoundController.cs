/*
 * Awake stores the instance in Static, so other scripts reach the pick-up sound through it.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
	public static SoundController Static;
	public AudioSource powerPickUpSound;

	void Awake () {
		Static = this;
	}

	public void PlayPowerPickUp () {
		powerPickUpSound.Play();
	}
}
