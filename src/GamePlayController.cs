/*
 * Holds the gameplay objects that Level01 wires in, and moves the tagged player bike along z for a
 * revive, keeping its x and y.
 */
using UnityEngine;

public class GamePlayController : MonoBehaviour {
	public GameObject boostButton;
	public GameObject megaBoostButton;
	public GameObject pickUpNosEff;
	public GameObject nosEffect;
	public GameObject pickUpShieldEff;
	public GameObject reviveScreen;
	public GameObject reviveTimerUI;
	public GameObject reviveButton;
	public GameObject tutScreen;
	public GameObject topBarObj;
	public Vector3 playerRevivePosition;

	// Puts the player's bike back in play at distance z.
	public void LoadPlayerBike(float z){
		// Looks up the bike by its Player tag rather than through a field.
		GameObject player=GameObject.FindGameObjectWithTag("Player");
		player.transform.position = new Vector3(player.transform.position.x,player.transform.position.y,z);
	}
}
