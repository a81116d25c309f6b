using UnityEngine;

[System.Serializable]
public class e : MonoBehaviour {

    public float rotationSpeed = 50;
    public float speed = 100;
	
    // Update is called once per frame
    public virtual void FixedUpdate () {
    }
}
