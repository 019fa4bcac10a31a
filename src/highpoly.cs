/*
 * Each frame, sets the mesh to bw when botaoHighpoly.hpoly is 1 and to lowpoly when it is 0; any
 * other value leaves the current mesh in place.
 */
using System;
using Boo;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class highpoly : MonoBehaviour
{
    public Mesh bw;
    public Mesh lowpoly;

    public virtual void Update()
    {
        if (botaoHighpoly.hpoly == 1)
        {
            this.GetComponent<MeshFilter>().mesh = this.bw;
        }
        if (botaoHighpoly.hpoly == 0)
        {
            this.GetComponent<MeshFilter>().mesh = this.lowpoly;
        }
    }
}
