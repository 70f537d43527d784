using UnityEngine;

/// <summary>
/// This component has no behaviour; attaching it changes nothing in the scene.
/// </summary>
public class Creditos : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
