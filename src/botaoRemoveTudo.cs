/*
 * Draws top-right toggle buttons, scaled by onScreenControl.dsm and shown only while
 * onScreenControl.showControls is 1: one flips the static R1f between 1 and 0, and the other flips
 * button, but only in loaded level 2.
 */
using UnityEngine;

[System.Serializable]
public class botaoRemoveTudo : MonoBehaviour {
	[System.NonSerialized]
	static public int R1f = 1;
	public Texture texremove;
	public int button;
	public string rotation;
	public string subtitles;
	public GUISkin myskin;
	
void OnGUI () {
GUI.skin = myskin;
	// Only "br" and "us" set the labels; any other idioma.bx value keeps the previous text.
	if(idioma.bx=="br"){
	subtitles="legendas";
	rotation="rotação";
	}
	if(idioma.bx=="us"){
	subtitles="legends";
	rotation="rotation";
	}
	// When R1f is 1 the button shows the subtitles label, and when it is 0 it shows the rotation
	// label at the same rect.
	if(R1f==1&&onScreenControl.showControls==1&&GUI.Button (new Rect (Screen.width-320*onScreenControl.dsm,10,70*onScreenControl.dsm,35*onScreenControl.dsm),subtitles))
		R1f=0;
		
	if(R1f==0&&onScreenControl.showControls==1&&GUI.Button (new Rect (Screen.width-320*onScreenControl.dsm,10,70*onScreenControl.dsm,35*onScreenControl.dsm),rotation))
		R1f=1;	

//remover tudo
	if (onScreenControl.showControls==1 && Application.loadedLevel==2) {
				if (button == 0 && GUI.Button (new Rect (Screen.width-410*onScreenControl.dsm,10,40*onScreenControl.dsm,35*onScreenControl.dsm), texremove))
		button=1;

		if (button == 1 && GUI.Button (new Rect (Screen.width-410*onScreenControl.dsm,10,40*onScreenControl.dsm,35*onScreenControl.dsm), texremove))
		button=0;
	}
}
}
