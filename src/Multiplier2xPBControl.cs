/*
 * Counts down the 2x multiplier power-up as a shrinking bar and clears
 * StaticValue.isMultiplier2xActive when it expires. isActive is a one-shot trigger: Update records
 * the start time, clears the flag and keeps StartPB running each frame until the time left drops
 * below zero.
 */
using UnityEngine;

public class Multiplier2xPBControl : MonoBehaviour {
	public bool isActive = false;
	public bool isPBActive =false;
	public Transform pov;
	public float endTime;
	public float startTime;
	public float oldTime;
	public GamePlayController gpc;
	
	// Use this for initialization
	void OnEnable () {
		// Looked up each time the bar is shown; the result is kept in gpc.
		gpc = GameObject.FindObjectOfType<GamePlayController>();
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
		
		startTime = StaticValue.multiplier2xEndTime - startTime ;
		
		// Time left over total time gives the bar width, from 1 at the start down to 0.
		pov.localScale = new Vector3(startTime/StaticValue.multiplier2xEndTime,1,1);
		if(startTime<0){
			isPBActive=false;
			// Disabling the object also stops Update, and enabling it again runs OnEnable, which
			// picks a new slot.
			this.transform.gameObject.SetActive(false);
			StaticValue.isMultiplier2xActive=false;
			StaticValue.pbPlacementIndex--;
		}
	}
}
