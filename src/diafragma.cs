/*
 * Each frame, forces the object's main texture back to Certo and sets its normal map to normal, so
 * any other change to the material's main texture lasts at most until the next Update.
 */
using System;
using Boo;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class diafragma : MonoBehaviour
{
    public Texture Certo;
    public Texture normal;

    public virtual void Update()
    {
        if (base.GetComponent<Renderer>().material.mainTexture != this.Certo)
        {
            base.GetComponent<Renderer>().material.mainTexture = this.Certo;
        }
        base.GetComponent<Renderer>().material.SetTexture("_BumpMap", this.normal);
    }
}
