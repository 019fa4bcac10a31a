/*
 * Runs the serial entry screen. Start loads scene 2 straight away when the saved autentico flag is
 * 1 or when the first line of info.bio in the data folder is 1. Otherwise OnGUI takes up to 11
 * characters into the static stringToEdit, which load2 sends on, and then either loads scene 1 or
 * quits.
 */
using System;
using System.IO;
using Boo;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class load1 : MonoBehaviour
{
    [NonSerialized]
    public static string line;
    [NonSerialized]
    public static string autentico;
    public StreamReader sr;
    [NonSerialized]
    public static string stringToEdit = string.Empty;
    public GUISkin myskin;

    public virtual void OnGUI()
    {
        GUI.skin = this.myskin;
        // The last argument caps the text at 11 characters.
        stringToEdit = GUI.TextArea(new Rect((float) ((Screen.width / 2) - 60), (float) ((Screen.height / 2) + 20), 120f, 25f), stringToEdit, 11);
        if (GUI.Button(new Rect((float) ((Screen.width / 2) - 50), (float) ((Screen.height / 2) + 100), 100f, 25f), "sair | quit"))
        {
            Application.Quit();
        }
        if (GUI.Button(new Rect((float) ((Screen.width / 2) - 50), (float) ((Screen.height / 2) + 60), 100f, 25f), "entre | enter "))
        {
            Application.LoadLevel(1);
        }
    }

    public virtual void Start()
    {
        autentico = PlayerPrefs.GetString("autentico");
        if (autentico == "1")
        {
            // LoadLevel does not end Start, so info.bio is still opened and read afterward.
            Application.LoadLevel(2);
        }
        // info.bio must exist in the data folder, or the StreamReader constructor throws.
        this.sr = new StreamReader(Boo.Lang.Runtime.RuntimeServices.op_Addition(Application.dataPath, "/info.bio"));
        line = this.sr.ReadLine();
        if (line == "1")
        {
            Application.LoadLevel(2);
        }
    }
}
