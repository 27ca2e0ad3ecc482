/*
 * Times the shield power-up with a stacked countdown bar. On expiry it finds the object tagged
 * Player, sets that object's BoxCollider back to non-trigger, hides its shield effect and clears
 * StaticValue.isShieldActive.
 */
using UnityEngine;

public class ShieldPBControl : MonoBehaviour {
	public bool isActive = false;
	public bool isPBActive =false;
	public Transform pov;
	public float endTime;
	public float startTime;
	public float oldTime;
	
	// Use this for initialization
	void OnEnable () {
		if(StaticValue.pbPlacementIndex==1){
			transform.localPosition = new Vector3(transform.localPosition.x,3,transform.localPosition.z);
		}
		else if(StaticValue.pbPlacementIndex==2){
			transform.localPosition = new Vector3(transform.localPosition.x,6,transform.localPosition.z);
		}
		else if(StaticValue.pbPlacementIndex==3){
			transform.localPosition = new Vector3(transform.localPosition.x,9,transform.localPosition.z);
		}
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
		
		// Elapsed time is subtracted from StaticValue.shieldEndTime, so a value of 8 with 3
		// seconds gone leaves 5 and a bar scale of 0.625.
		startTime = StaticValue.shieldEndTime - startTime ;
		
		pov.localScale = new Vector3(startTime/StaticValue.shieldEndTime,1,1);
		if(startTime<0){
			isPBActive=false;
			// The player is looked up by tag only at expiry, so an object tagged Player must exist
			// at that moment.
			GameObject player=GameObject.FindGameObjectWithTag("Player");
			player.GetComponent<BoxCollider>().isTrigger=false;
			this.transform.gameObject.SetActive(false);
			StaticValue.isShieldActive=false;
			player.GetComponent<playerBIKEControl>().shieldEffect.SetActive(false);
			StaticValue.pbPlacementIndex--;
		}
	}
}
