/*
 * Draws an on-screen pad that pans a target relative to the camera and adjusts the static orbit
 * values in OrbitCam. It also publishes the screen-scale factors other scripts use for layout.
 * LateUpdate recomputes dsx, dsy and dsm and applies any pending show or hide request, so a
 * visibility change lands a step after the button or Menu key that asked for it. The pad is hidden
 * while a search term is typed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class onScreenControl : MonoBehaviour {
public GameObject target;
public float velomovi;
public Texture upTexture;
public Texture downTexture; 
public Texture rightTexture;
public Texture leftTexture;

public Texture rupTexture;
public Texture rdownTexture; 
public Texture rrightTexture;
public Texture rleftTexture;

/// <summary>
/// Reset to 0 on each GUI pass of the pad and set to 1 while any held button acts.
/// </summary>
public static int btnpressed;
public static float dsx;
public static float dsy;
public static float dsm;

public float sw;
public float sy;

public static int showControls= 1;
public static int toshowControls = 1;

public void LateUpdate() {
showControls=toshowControls;
  	sw =Screen.width;
 	sy = Screen.height;
 	dsx = sw / 800;
    	dsy = sy / 560;
    
    	// Rounds to hundredths, then divides by 115 instead of 100: at 800x560 both factors become
    	// 100/115, about 0.87.
    	dsx = Mathf.Round(dsx * 100) / 115;
    	dsy = Mathf.Round(dsy * 100) / 115;
	dsm = (sw+sy)/1350;
	}

public void Update () { 
	if(showControls==0 && Input.GetKeyUp(KeyCode.Menu))
	StartCoroutine(Show1());
}

public IEnumerator Show0(){
	yield return null;
	toshowControls=0;
}

public IEnumerator Show1(){
	yield return null;
	toshowControls=1;
}

public void OnGUI(){
GUI.skin=botaoPele.myskin2;

if(showControls==0 && GUI.Button (new Rect (Screen.width-70*dsx,65*dsy,56*dsx,40*dsy), "<<")){
toshowControls=1;
}

if(mysearchV2.anatomySearchTerm==string.Empty && showControls==1)
	{
	btnpressed=0;
	// RepeatButton reports true on every pass while held, so each motion is scaled by
	// Time.deltaTime.
	if(GUI.RepeatButton (new Rect (Screen.width-130*dsx, 130*dsy, 60*dsx, 40*dsy), upTexture)) {
    		// Pan speed grows with OrbitCam.dist: velomovi 0.1, dist 10 and a 0.02 s frame move
    		// 0.6 units along the camera's up axis.
    		target.transform.Translate (Vector3.up * velomovi * 30 * Time.deltaTime * OrbitCam.dist, Camera.main.transform);
		btnpressed=1;
	}
	 
	if(GUI.RepeatButton (new Rect (Screen.width-130*dsx, 210*dsy, 60*dsx, 40*dsy), downTexture)) {
		target.transform.Translate (Vector3.up * -velomovi * 30 * Time.deltaTime * OrbitCam.dist, Camera.main.transform);
		btnpressed=1;
	}

	if(GUI.RepeatButton (new Rect (Screen.width-70*dsx, 170*dsy, 60*dsx, 40*dsy), rightTexture)) {
		target.transform.Translate (Vector3.right * velomovi * 30 * Time.deltaTime * OrbitCam.dist, Camera.main.transform);
		btnpressed=1;
	}
	 
	if(GUI.RepeatButton (new Rect (Screen.width-190*dsx, 170*dsy, 60*dsx, 40*dsy), leftTexture)) {
		target.transform.Translate (Vector3.right * -velomovi * 30 * Time.deltaTime * OrbitCam.dist, Camera.main.transform);
		btnpressed=1;
	}



 	if(GUI.RepeatButton (new Rect (Screen.width-130*dsx, 270*dsy, 60*dsx, 40*dsy), rupTexture)) {
		// Orbit angles change by 30 per second of holding; no limit is applied here.
		OrbitCam.y-= 30 * Time.deltaTime;
		btnpressed=1;
	}
	 
	if(GUI.RepeatButton (new Rect (Screen.width-130*dsx, 350*dsy, 60*dsx, 40*dsy), rdownTexture)) {
		OrbitCam.y+= 30 * Time.deltaTime;
		btnpressed=1;
	}

	if(GUI.RepeatButton (new Rect (Screen.width-70*dsx, 310*dsy, 60*dsx, 40*dsy), rrightTexture)) {
		OrbitCam.x+= 30 * Time.deltaTime;
		btnpressed=1;
	}
	 
	if(GUI.RepeatButton (new Rect (Screen.width-190*dsx, 310*dsy, 60*dsx, 40*dsy), rleftTexture)) {
		OrbitCam.x-= 30 * Time.deltaTime;
		btnpressed=1;
	}

	if(GUI.RepeatButton (new Rect (Screen.width-190*dsx, 65*dsy, 56*dsx, 40*dsy), "+")) {
		OrbitCam.dist+= 3 * Time.deltaTime;
		btnpressed=1;
	}

	if(GUI.RepeatButton (new Rect (Screen.width-130*dsx, 65*dsy, 56*dsx, 40*dsy), "-")) {
		OrbitCam.dist-= 3 * Time.deltaTime;
		btnpressed=1;
	}

	if(GUI.Button (new Rect (Screen.width-70*dsx, 65*dsy, 56*dsx, 40*dsy), ">>")){
	toshowControls=0;
	}

	// Hiding goes through a coroutine that waits one frame; Update handles the Menu key only while
	// the pad is hidden.
	if(Input.GetKeyUp(KeyCode.Menu))
	StartCoroutine(Show0());
	}

}	
}
