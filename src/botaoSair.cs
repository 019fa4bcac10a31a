/*
 * Draws a scaled X button that loads the scene named close, and calls Application.Quit on every
 * frame while Escape is held.
 */
using UnityEngine;

[System.Serializable]
public class botaoSair : MonoBehaviour {
	

	 public GUISkin myskin;
	public Texture minimize;	
void OnGUI () {
GUI.skin = myskin;
	string x="X";
 if(GUI.Button (new Rect (Screen.width-45*onScreenControl.dsm,10,40*onScreenControl.dsm,35*onScreenControl.dsm),"X"))
 	Application.LoadLevel ("close");
 	
		
	}
	void Update () { 
	if (Input.GetKey("escape")){
		Application.Quit();
		print("sair");
		
	}
	}
}
