/*
 * Drives the boost power-up's countdown bar. Setting isActive starts a timer on the next Update
 * and the bar shrinks each frame. On expiry the bar ends both the nitro and the shield effects on
 * the player and hides itself.
 */
using UnityEngine;

public class BoostPBControl : MonoBehaviour {
	public bool isActive = false;
	public bool isPBActive =false;
	public Transform pov;
	public float endTime;
	public float startTime;
	public float oldTime;

	// Use this for initialization
	void OnEnable () {
	   StaticValue.pbPlacementIndex++;
	}
	
	// Update is called once per frame
	void Update () {
		if(isActive == true){
			isActive = false;
			oldTime=Time.time;
			isPBActive=true;
		}
		if(isPBActive == true){
			StartPB();
		}

	}

	void StartPB(){
		startTime = Time.time - oldTime;

		startTime = StaticValue.boostEndTime - startTime ;

		// Bar width is the share of time left: with boostEndTime 10 and 4 seconds gone, 6 remain,
		// so the scale is 0.6.
		pov.localScale = new Vector3(startTime/StaticValue.boostEndTime,1,1);

		if(startTime<0){
			isPBActive=false;
			playerBIKEControl.isDoubleSpeed=1;
			GameObject player=GameObject.FindGameObjectWithTag("Player");
			player.GetComponent<BoxCollider>().isTrigger=false;
			player.GetComponent<playerBIKEControl>().shieldEffect.SetActive(false);
			this.transform.gameObject.SetActive(false);
			StaticValue.isNosActive=false;
			StaticValue.isShieldActive=false;
			StaticValue.pbPlacementIndex--;
		}
	}
}
