/*
 * Shows a closing image for the current language and a website button whose caption carries a
 * countdown, then quits the application. Start schedules Count once per second. Count raises
 * seconds and derives fechar as the seconds left, and OnGUI writes that value into the caption.
 */
using System;
using Boo;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class close : MonoBehaviour
{
    public int seconds;
    public Texture closeus;
    public Texture closebr;
    public Texture closesp;
    public Texture bt;
    public string site;
    public int fechar;

    public virtual void OnGUI()
    {
        if (idioma.bx == "br")
        {
            this.bt = this.closebr;
            // fechar is the number shown: after two Count calls, seconds is 2 and the caption ends
            // in (3).
            this.site = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Clique para visitar nosso site (", this.fechar), ")");
        }
        if (idioma.bx == "us")
        {
            this.bt = this.closeus;
            this.site = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Click to go to our website( ", this.fechar), ")");
        }
        if (idioma.bx == "sp")
        {
            this.bt = this.closesp;
            this.site = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Visita nuestro sitio web(", this.fechar), ")");
        }
        if (GUI.Button(new Rect((float) ((Screen.width / 2) - 200), (float) (Screen.height - 50), 400f, 25f), this.site))
        {
            if (idioma.bx == "us")
            {
                Application.OpenURL("http://www.anatomy-vendor.example");
            }
            if (idioma.bx == "br")
            {
                Application.OpenURL("http://www.anatomy-vendor.example");
            }
            if (idioma.bx == "sp")
            {
                Application.OpenURL("http://www.anatomy-vendor.example");
            }
        }
        GUI.DrawTexture(new Rect((float) ((Screen.width / 2) - 400), (float) ((Screen.height / 2) - 300), 800f, 500f), this.bt, ScaleMode.ScaleToFit, true, 1.6f);
        // Because the first Count fires at time 0, seconds reaches 5 about four seconds after
        // Start. This check runs on every GUI event at that point.
        if (this.seconds == 5)
        {
            Application.Quit();
            GUI.Label(new Rect(10f, 30f, 400f, 300f), "close!");
        }
    }

    public virtual void Start()
    {
        this.seconds = 0;
        base.InvokeRepeating("Count", 0f, 1f);
    }

    public virtual void Count()
    {
        this.seconds++;
        this.fechar = 5 - this.seconds;
    }
}
