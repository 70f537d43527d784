/*
 * While any W/A/S/D or arrow key is held, plays the footstep audio and restarts it with a new
 * pitch from 0.75 to 1.25 each time it ends. The audio stops once no key is held.
 */
using UnityEngine;

public class SonarPasos : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
	//USER1
	if (Input.GetKey("w") || Input.GetKey("a") || Input.GetKey("s") || Input.GetKey("d")
	    || Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.RightArrow)){
		if(!audio.isPlaying){
			audio.pitch = Random.Range(0.75f , 1.25f);
			audio.Play();
			}
		}else{
		audio.Stop();
		}

	}


}
