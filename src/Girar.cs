using UnityEngine;

public class Girar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The object turns 4 degrees per frame, so the speed depends on frame rate.
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + 4f, transform.eulerAngles.z);
	}
}
