/*
 * Shows the magnet power-up's countdown bar, stacked with other bars through the shared
 * StaticValue.pbPlacementIndex, and clears StaticValue.isMagnetActive when the time runs out.
 */
using UnityEngine;

public class MagnetPBControl : MonoBehaviour {
	public bool isActive = false;
	public bool isPBActive =false;
	public Transform pov;
	public float endTime;
	public float startTime;
	public float oldTime;
	
	void OnEnable () {
		// Each bar already shown raises the index by one, so the first three positions go to y 3,
		// 6 and 9; any other value keeps the current position.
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
		
		startTime = StaticValue.magnetEndTime - startTime ;
		
		pov.localScale = new Vector3(startTime/StaticValue.magnetEndTime,1,1);
		
		if(startTime<0){
			isPBActive=false;
			this.transform.gameObject.SetActive(false);
			StaticValue.isMagnetActive=false;
			// Frees this bar's slot for the next bar shown.
			StaticValue.pbPlacementIndex--;
		}
	}
}
