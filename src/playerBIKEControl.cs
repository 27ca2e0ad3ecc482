using UnityEngine;

public class playerBIKEControl : MonoBehaviour {
	// Speed factor of the bike: 1 normally, 1.8 under nitro.
	public static float isDoubleSpeed = 1;
	public GameObject shieldEffect;
}
