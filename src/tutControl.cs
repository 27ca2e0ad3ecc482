using UnityEngine;

public class tutControl : MonoBehaviour {

	public GameObject tiltScreen;
	public GameObject tapScreen;

	// Use this for initialization
	void Start () {
		// Starts on the tilt screen, with the tap screen hidden.
		tiltScreen.SetActive(true);
		tapScreen.SetActive(false);
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
