using System;
using UnityEngine;

/// <summary>
/// The drag mode shared by the camera scripts: "0" makes a left drag orbit (MouseOrbitPanV2), "1"
/// makes it pan the pivot (CubePan). Its button switches between the two.
/// </summary>
[Serializable]
public class pan : MonoBehaviour
{
    [NonSerialized]
    public static string cc = "0";
    public string panText;
    public string orbitText;
    public GUISkin myskin;

    void OnGUI () {
    GUI.skin = myskin;
    if(idioma.bx=="br"||idioma.bx=="sp"){
    panText="mover";
    orbitText="girar";
    }
    if(idioma.bx=="us"){
    panText="pan";
    orbitText="orbit";
    }
    // The two buttons share one rect and test opposite cc values, so exactly one is drawn per pass
    // and a click flips the drag mode.
    if(cc=="0"&&onScreenControl.showControls==1&&GUI.Button (new Rect (Screen.width-530*onScreenControl.dsm,10,60*onScreenControl.dsm,35*onScreenControl.dsm),panText))
        cc="1";
    if(cc=="1"&&onScreenControl.showControls==1&&GUI.Button (new Rect (Screen.width-530*onScreenControl.dsm,10,60*onScreenControl.dsm,35*onScreenControl.dsm),orbitText))
        cc="0";
    }
}
