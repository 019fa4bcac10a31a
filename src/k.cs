/*
 * Draws a two-line wait message centred on the screen, always taking the br strings whatever the
 * language.
 */
using System;
using UnityEngine;

[Serializable]
public class k : MonoBehaviour
{
    public string ag1br;

    public string ag2br;

    public string ag1us;

    public string ag2us;

    public string ag1sp;

    public string ag2sp;

    public GUISkin myskin;

    public k()
    {
        ag1br = "Aguarde...";
        ag2br = "O software está sendo carregado";
        ag1us = "xxAguarde2...";
        ag2us = "O software está sendo carregado";
        ag1sp = "xxAguarde2...";
        ag2sp = "O software está sendo carregado";
    }

    public virtual void OnGUI()
    {
        GUI.skin = myskin;
        // Integer division centres the 500-pixel label: on a 1024-wide screen x is 262, and the
        // two lines sit 50 and 90 pixels below mid-height.
        GUI.Label(new Rect((float) (Screen.width / 2 - 250), (float) (Screen.height / 2 + 50), 500, 20), ag1br);
        GUI.Label(new Rect((float) (Screen.width / 2 - 250), (float) (Screen.height / 2 + 90), 500, 20), ag2br);
    }

    public virtual void Main()
    {
    }
}
