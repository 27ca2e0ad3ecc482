/*
 * Shows the nitro power-up's remaining time as a bar stacked by StaticValue.pbPlacementIndex. When
 * it runs out, it resets playerBIKEControl.isDoubleSpeed to 1 and clears StaticValue.isNosActive.
 */
using UnityEngine;

public class NosPBControl : MonoBehaviour {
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
			// isPBActive keeps the countdown going on later frames after the one-shot isActive
			// flag is cleared.
			isPBActive=true;
		}
		if(isPBActive == true){
			StartPB();
		}
	}
	
	void StartPB(){
		startTime = Time.time - oldTime;
		
		startTime = StaticValue.nosEndTime - startTime ;
		
		pov.localScale = new Vector3(startTime/StaticValue.nosEndTime,1,1);
		
		// The time is checked only after the bar is scaled, so expiry is handled on the first
		// frame the time left goes negative.
		if(startTime<0){
			isPBActive=false;
			playerBIKEControl.isDoubleSpeed=1;
			this.transform.gameObject.SetActive(false);
			StaticValue.isNosActive=false;
			StaticValue.pbPlacementIndex--;
		}
	}
}
