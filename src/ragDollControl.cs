using UnityEngine;

public class ragDollControl : MonoBehaviour {
	/// <summary>
	/// Only holds a reference to a root object; no behaviour here.
	/// </summary>
	public GameObject rootObj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
