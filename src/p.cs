/*
 * Draws the sn text as a wide label in myskin, centred horizontally and placed 20 pixels above the
 * vertical middle of the screen.
 */
using System;
using Boo;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class p : MonoBehaviour
{
    public string sn = "Digite seu número de série  / Insert your serial number";
    public GUISkin myskin;

    public virtual void OnGUI()
    {
        GUI.skin = this.myskin;
        GUI.Label(new Rect((float) ((Screen.width / 2) - 500), (float) ((Screen.height / 2) - 20), 1000f, 20f), this.sn);
    }
}
