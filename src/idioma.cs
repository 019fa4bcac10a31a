/*
 * Holds the application's language code in the static bx, which other components poll each frame
 * to pick their texts, and draws the flag button that changes it. Start loads the saved code from
 * the PlayerPrefs key line once. OnGUI shows the current flag and, when it is pressed, opens a row
 * of three flags. Picking a flag sets bx, saves it and raises mysearchV2.update.
 */
using System;
using Boo;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class idioma : MonoBehaviour
{
    public Texture brTexture;
    public Texture usTexture;
    public Texture laTexture;
    public Texture spTexture;
    public Texture btntexture;
    public Texture casaTexture;
    public bool mostraridioma;
    [NonSerialized]
    public static string line;
    /// <summary>
    /// Guards the one-time load in Start; it is set to 0 afterward.
    /// </summary>
    public int runonce = 1;
    [NonSerialized]
    public static string bx = "br";

    public virtual void OnGUI()
    {
        if (bx == "sp")
        {
            this.btntexture = this.spTexture;
        }
        if (bx == "br")
        {
            this.btntexture = this.brTexture;
        }
        if (bx == "us")
        {
            this.btntexture = this.usTexture;
        }
        // Both la codes share one flag and can only come from the saved value, since none of the
        // buttons sets them.
        if (bx == "la-us")
        {
            this.btntexture = this.laTexture;
        }
        if (bx == "la-br")
        {
            this.btntexture = this.laTexture;
        }
        // Drawn only while the picker is closed and onScreenControl.showControls is 1. The br
        // button of the open row uses the same rect, so it takes this button's place.
        if ((!this.mostraridioma && (onScreenControl.showControls == 1)) && GUI.Button(new Rect(((float) Screen.width) - (365f * onScreenControl.dsm), 10f, 40f * onScreenControl.dsm, 35f * onScreenControl.dsm), this.btntexture))
        {
            this.mostraridioma = true;
        }
        if (this.mostraridioma)
        {
            if (GUI.Button(new Rect(((float) Screen.width) - (365f * onScreenControl.dsm), 10f, 40f * onScreenControl.dsm, 35f * onScreenControl.dsm), this.brTexture))
            {
                bx = "br";
                this.mostraridioma = false;
                // Asks mysearchV2 to refresh for the new language.
                mysearchV2.update = 1;
                PlayerPrefs.SetString("line", "br");
            }
            if (GUI.Button(new Rect(((float) Screen.width) - (410f * onScreenControl.dsm), 10f, 40f * onScreenControl.dsm, 35f * onScreenControl.dsm), this.usTexture))
            {
                bx = "us";
                this.mostraridioma = false;
                mysearchV2.update = 1;
                PlayerPrefs.SetString("line", "us");
            }
            if (GUI.Button(new Rect(((float) Screen.width) - (455f * onScreenControl.dsm), 10f, 40f * onScreenControl.dsm, 35f * onScreenControl.dsm), this.spTexture))
            {
                bx = "sp";
                this.mostraridioma = false;
                mysearchV2.update = 1;
                PlayerPrefs.SetString("line", "sp");
            }
        }
    }

    public virtual void Start()
    {
        if (this.runonce == 1)
        {
            // A missing or unknown saved code matches no branch, so bx keeps its current value.
            line = PlayerPrefs.GetString("line");
            if (line == "us")
            {
                bx = "us";
            }
            if (line == "br")
            {
                bx = "br";
            }
            if (line == "sp")
            {
                bx = "sp";
            }
            if (line == "la-br")
            {
                bx = "la-br";
            }
            if (line == "la-us")
            {
                bx = "la-us";
            }
            this.runonce = 0;
        }
    }
}
