/*
 * Measures frames per second once a second in a coroutine and draws the result as a label near the
 * top-right corner.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class mobileUtilityScript : MonoBehaviour {

	int frameRate;
	string fps;
	float frequency=1.0f;
	// Use this for initialization
	void Start () {
		StartCoroutine(FPS());
	}

	IEnumerator FPS(){
		for(;;){
			int lastframecount = Time.frameCount;
			float lasttime = Time.realtimeSinceStartup;

			yield return new WaitForSeconds(frequency);

			float timeSpan = Time.realtimeSinceStartup-lasttime;
			int frameCount = Time.frameCount-lastframecount;

			// Frames counted over real elapsed time, then rounded; 58 frames in 1.02 s gives
			// 56.86, shown as FPS : 57.
			fps = string.Format("FPS : {0}", Mathf.RoundToInt(frameCount/timeSpan));
		}
	}

	void OnGUI () 
	{
		GUI.Label(new Rect(Screen.width-100, 10, 150, 20), fps);
	}
	// Update is called once per frame
	void Update () {

	}
}
