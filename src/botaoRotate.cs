/*
 * Draws one top-right button, shown only while onScreenControl.showControls is 1, that steps the
 * static rotate through 0, 1, 2 and back to 0, showing texture rotate0, rotate1 or rotate2 to
 * match.
 */
using UnityEngine;

[System.Serializable]
public class botaoRotate : MonoBehaviour {
	[System.NonSerialized]
	static public int rotate;
	public Texture rotate0;
	public Texture rotate1;
	public Texture rotate2;
	void OnGUI () {
	if(rotate==0&&onScreenControl.showControls==1&&GUI.Button (new Rect (Screen.width-245*onScreenControl.dsm,10,40*onScreenControl.dsm,35*onScreenControl.dsm), rotate0))
	rotate=1;
	if(rotate==1&&onScreenControl.showControls==1&&GUI.Button (new Rect (Screen.width-245*onScreenControl.dsm,10,40*onScreenControl.dsm,35*onScreenControl.dsm), rotate1))
	rotate=2;
	if(rotate==2&&onScreenControl.showControls==1&&GUI.Button (new Rect (Screen.width-245*onScreenControl.dsm,10,40*onScreenControl.dsm,35*onScreenControl.dsm), rotate2))
	rotate=0;		
	}
}
