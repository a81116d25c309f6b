using UnityEngine;




public class calling_Ads : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Called once at start; Update adds no per-frame work.
		Integration_Manager.Instance.Unity_First();  

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

}
