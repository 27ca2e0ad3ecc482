/*
 * References to the HUD objects that other scripts show or hide, set by Level01.
 */
using UnityEngine;

public class UIControl : MonoBehaviour {
	public GameObject pauseMenu;
	public GameObject distanceInGameContainer;
	public GameObject coinIngameCointainer;
	public GameObject pauseButton;
	public GameObject BoostProgressBar;
	public GameObject StoreScreen;
}
