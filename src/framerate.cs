/*
 * Shows an averaged frame rate in a GUIText and publishes it in two statics. Update adds
 * timeScale/deltaTime as one sample each frame. Once updateInterval seconds have passed, it writes
 * the mean of the samples and starts a new window.
 */
using System;
using Boo;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class framerate : MonoBehaviour
{
    public float updateInterval = 0.5f;
    private float accum;
    private int frames;
    private float timeleft;
    [NonSerialized]
    public static float bu;
    [NonSerialized]
    public static int framerate2;

    public virtual void Start()
    {
        // Without a GUIText the component disables itself, so Update never runs and the statics
        // stay 0.
        if (!base.GetComponent<GUIText>())
        {
            MonoBehaviour.print("FramesPerSecond needs a GUIText component!");
            base.enabled = false;
        }
        else
        {
            this.timeleft = this.updateInterval;
        }
    }

    public virtual void Update()
    {
        this.timeleft -= Time.deltaTime;
        this.accum += Time.timeScale / Time.deltaTime;
        this.frames++;
        if (this.timeleft <= 0f)
        {
            base.GetComponent<GUIText>().text = Boo.Lang.Runtime.RuntimeServices.op_Addition("Framerate:", (this.accum / ((float) this.frames)).ToString("f2"));
            // The cast truncates toward zero: a mean of 59.8 gives 59, while bu keeps 59.8.
            framerate2 = (int)(this.accum / ((float) this.frames));
            bu = this.accum / ((float) this.frames);
            this.timeleft = this.updateInterval;
            this.accum = 0f;
            this.frames = 0;
        }
    }
}
