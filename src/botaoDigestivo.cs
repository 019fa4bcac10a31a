/*
 * Drives one cycling button that steps several tagged object groups through four display states,
 * plus two one-shot modes requested through the static search flag. On each OnGUI pass the label
 * is chosen from idioma.bx, then the branch matching btnDigestivo draws its button; a press
 * re-finds the tagged objects, changes their renderer, material and collider, and moves
 * btnDigestivo on. Starting from 3, the cycle is: the figado, cecon and colon groups get xray (3
 * to 2), the other five groups get xray (2 to 0), every group is hidden (0 to 1), and every group
 * is shown with its own material and made clickable (1 to 3). Main stores the lingua, baco and
 * pancreas materials that the show and search branches put back.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class botaoDigestivo : MonoBehaviour
{
    /// <summary>
    /// Display state of the cycle, one of 0, 1, 2 or 3. The value decides which single button
    /// branch can fire, and so which label prefix is shown: "::: " at 3, ":: " at 2, " : " at 0 and
    /// three spaces at 1.
    /// </summary>
    private int btnDigestivo;
    [NonSerialized]
    public static int search;
    /// <summary>
    /// Each estadosN array holds the objects found under one tag, paired with matN, the material
    /// put back when that group is shown: estados digestivo, estados1 digestivo2, estados2 lingua,
    /// estados3 figado, estados4 baco, estados5 pancreas, estados6 cecon, estados7 colon.
    /// </summary>
    public GameObject[] estados;
    public Material mat;

    public GameObject[] estados1;
    public Material mat1;

    public GameObject[] estados2;
    public Material mat2;
    /// <summary>
    /// objeto2, objeto4 and objeto5 are only read in Main, where each supplies the starting
    /// material of the first object found with its tag.
    /// </summary>
    public GameObject objeto2;

    public GameObject[] estados3;
    public Material mat3;

    public GameObject[] estados4;
    public Material mat4;
    public GameObject objeto4;

    public GameObject[] estados5;
    public Material mat5;
    public GameObject objeto5;

    public GameObject[] estados6;
    public Material mat6;

    public GameObject[] estados7;
    public Material mat7;
    /// <summary>
    /// Material given to any group in an xray step; those groups also get their colliders disabled,
    /// so they cannot be clicked.
    /// </summary>
    public Material xray;

    /// <summary>
    /// Text shown after the state prefix. It is reassigned every pass from one of the three
    /// language strings and is left unchanged when idioma.bx is none of br, us or sp.
    /// </summary>
    public string rotulo;
    public string rotulobr;
    public string rotuloen;
    public string rotulosp;
    public GUISkin myskin;

    /// <summary>
    /// Starts in state 3, so the first button drawn carries the "::: " prefix and its press turns
    /// the figado, cecon and colon groups to xray.
    /// </summary>
    public botaoDigestivo()
    {
        this.btnDigestivo = 3;
        this.rotulobr = "DigestÃ³rio";
        this.rotuloen = "Digestive";
    }

    static botaoDigestivo()
    {
    }

    public virtual void OnGUI()
    {
        // Set on every pass because GUI.skin is global GUI state, and botaoExcluir assigns a
        // different skin in its own OnGUI.
        GUI.skin = this.myskin;
        if (idioma.bx == "br")
        {
            this.rotulo = this.rotulobr;
        }
        if (idioma.bx == "us")
        {
            this.rotulo = this.rotuloen;
        }
        if (idioma.bx == "sp")
        {
            this.rotulo = this.rotulosp;
        }
        // All four state buttons share one rect, so only the label prefix tells the user which
        // step comes next. The checks run in the order 0, 1, 3, 2 against the current value, so
        // after a press a later check in the same pass can match the new state and draw its button
        // at once. State 0 hides every group and moves to 1.
        if ((this.btnDigestivo == 0) && GUI.Button(new Rect(10f, 400f, 110f, 50f), RuntimeServices.op_Addition(" : ", this.rotulo)))
        {
            this.estados = GameObject.FindGameObjectsWithTag("digestivo");
            this.estados1 = GameObject.FindGameObjectsWithTag("digestivo2");
            this.estados2 = GameObject.FindGameObjectsWithTag("lingua");
            this.estados3 = GameObject.FindGameObjectsWithTag("figado");
            this.estados4 = GameObject.FindGameObjectsWithTag("baco");
            this.estados5 = GameObject.FindGameObjectsWithTag("pancreas");
            // Colliders are not touched here because both paths into state 0, the state 2 branch
            // and the search == 1 branch, leave them disabled.
            foreach (GameObject g in this.estados)
            {
                g.GetComponent<Renderer>().enabled = false;
            }
            foreach (GameObject g in this.estados1)
            {
                g.GetComponent<Renderer>().enabled = false;
            }
            foreach (GameObject g in this.estados2)
            {
                g.GetComponent<Renderer>().enabled = false;
            }
            foreach (GameObject g in this.estados3)
            {
                g.GetComponent<Renderer>().enabled = false;
            }
            foreach (GameObject g in this.estados4)
            {
                g.GetComponent<Renderer>().enabled = false;
            }
            foreach (GameObject g in this.estados5)
            {
                g.GetComponent<Renderer>().enabled = false;
            }
            // estados6 and estados7 are not re-queried in this branch, so these loops use whatever
            // arrays were last stored for cecon and colon.
            foreach (GameObject g in this.estados6)
            {
                g.GetComponent<Renderer>().enabled = false;
            }
            foreach (GameObject g in this.estados7)
            {
                g.GetComponent<Renderer>().enabled = false;
            }
            this.btnDigestivo = 1;
        }
        // State 1 re-finds all eight tags and restores each group: renderer on, its own matN
        // material, collider on. It then moves to 3. For example, an object tagged baco gets mat4,
        // which Main read from the first baco object.
        if ((this.btnDigestivo == 1) && GUI.Button(new Rect(10f, 400f, 110f, 50f), RuntimeServices.op_Addition("   ", this.rotulo)))
        {
            this.estados = GameObject.FindGameObjectsWithTag("digestivo");
            this.estados1 = GameObject.FindGameObjectsWithTag("digestivo2");
            this.estados2 = GameObject.FindGameObjectsWithTag("lingua");
            this.estados3 = GameObject.FindGameObjectsWithTag("figado");
            this.estados4 = GameObject.FindGameObjectsWithTag("baco");
            this.estados5 = GameObject.FindGameObjectsWithTag("pancreas");
            this.estados6 = GameObject.FindGameObjectsWithTag("cecon");
            this.estados7 = GameObject.FindGameObjectsWithTag("colon");
            foreach (GameObject g in this.estados)
            {
                g.GetComponent<Renderer>().enabled = true;
                g.GetComponent<Renderer>().material = this.mat;
                g.GetComponent<Collider>().enabled = true;
            }
            foreach (GameObject g in this.estados1)
            {
                g.GetComponent<Renderer>().enabled = true;
                g.GetComponent<Renderer>().material = this.mat1;
                g.GetComponent<Collider>().enabled = true;
            }
            foreach (GameObject g in this.estados2)
            {
                g.GetComponent<Renderer>().enabled = true;
                g.GetComponent<Renderer>().material = this.mat2;
                g.GetComponent<Collider>().enabled = true;
            }
            foreach (GameObject g in this.estados3)
            {
                g.GetComponent<Renderer>().enabled = true;
                g.GetComponent<Renderer>().material = this.mat3;
                g.GetComponent<Collider>().enabled = true;
            }
            foreach (GameObject g in this.estados4)
            {
                g.GetComponent<Renderer>().enabled = true;
                g.GetComponent<Renderer>().material = this.mat4;
                g.GetComponent<Collider>().enabled = true;
            }
            foreach (GameObject g in this.estados5)
            {
                g.GetComponent<Renderer>().enabled = true;
                g.GetComponent<Renderer>().material = this.mat5;
                g.GetComponent<Collider>().enabled = true;
            }
            foreach (GameObject g in this.estados6)
            {
                g.GetComponent<Renderer>().enabled = true;
                g.GetComponent<Renderer>().material = this.mat6;
                g.GetComponent<Collider>().enabled = true;
            }
            foreach (GameObject g in this.estados7)
            {
                g.GetComponent<Renderer>().enabled = true;
                g.GetComponent<Renderer>().material = this.mat7;
                g.GetComponent<Collider>().enabled = true;
            }
            this.btnDigestivo = 3;
        }
        // State 3 changes only the figado, cecon and colon groups: they are drawn with xray and
        // lose their colliders, while renderers stay on and the other groups keep their own
        // materials. It then moves to 2.
        if ((this.btnDigestivo == 3) && GUI.Button(new Rect(10f, 400f, 110f, 50f), RuntimeServices.op_Addition("::: ", this.rotulo)))
        {
            this.estados3 = GameObject.FindGameObjectsWithTag("figado");
            this.estados6 = GameObject.FindGameObjectsWithTag("cecon");
            this.estados7 = GameObject.FindGameObjectsWithTag("colon");
            foreach (GameObject g in this.estados3)
            {
                g.GetComponent<Renderer>().material = this.xray;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados6)
            {
                g.GetComponent<Renderer>().material = this.xray;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados7)
            {
                g.GetComponent<Renderer>().material = this.xray;
                g.GetComponent<Collider>().enabled = false;
            }
            this.btnDigestivo = 2;
        }
        // State 2 turns the other five groups to xray and disables their colliders. estados3 is
        // refreshed but not looped over, because state 3 already changed figado. After the move to
        // 0, every group is xray and unclickable.
        if ((this.btnDigestivo == 2) && GUI.Button(new Rect(10f, 400f, 110f, 50f), RuntimeServices.op_Addition(":: ", this.rotulo)))
        {
            this.estados = GameObject.FindGameObjectsWithTag("digestivo");
            this.estados1 = GameObject.FindGameObjectsWithTag("digestivo2");
            this.estados2 = GameObject.FindGameObjectsWithTag("lingua");
            this.estados3 = GameObject.FindGameObjectsWithTag("figado");
            this.estados4 = GameObject.FindGameObjectsWithTag("baco");
            this.estados5 = GameObject.FindGameObjectsWithTag("pancreas");
            this.estados6 = GameObject.FindGameObjectsWithTag("cecon");
            this.estados7 = GameObject.FindGameObjectsWithTag("colon");
            foreach (GameObject g in this.estados)
            {
                g.GetComponent<Renderer>().material = this.xray;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados1)
            {
                g.GetComponent<Renderer>().material = this.xray;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados2)
            {
                g.GetComponent<Renderer>().material = this.xray;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados4)
            {
                g.GetComponent<Renderer>().material = this.xray;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados5)
            {
                g.GetComponent<Renderer>().material = this.xray;
                g.GetComponent<Collider>().enabled = false;
            }
            this.btnDigestivo = 0;
        }
        // Search highlight. Everything is shown x-ray and non-clickable, then only the target gets
        // its group's own material back. btnDigestivo is set to 0 so the next press hides the
        // body.
        if (search == 1)
        {
            this.estados = GameObject.FindGameObjectsWithTag("digestivo");
            this.estados1 = GameObject.FindGameObjectsWithTag("digestivo2");
            this.estados2 = GameObject.FindGameObjectsWithTag("lingua");
            this.estados3 = GameObject.FindGameObjectsWithTag("figado");
            this.estados4 = GameObject.FindGameObjectsWithTag("baco");
            this.estados5 = GameObject.FindGameObjectsWithTag("pancreas");
            this.estados6 = GameObject.FindGameObjectsWithTag("cecon");
            this.estados7 = GameObject.FindGameObjectsWithTag("colon");
            foreach (GameObject g in this.estados)
            {
                g.GetComponent<Renderer>().enabled = true;
                g.GetComponent<Renderer>().material = this.xray;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados1)
            {
                g.GetComponent<Renderer>().enabled = true;
                g.GetComponent<Renderer>().material = this.xray;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados2)
            {
                g.GetComponent<Renderer>().enabled = true;
                g.GetComponent<Renderer>().material = this.xray;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados3)
            {
                g.GetComponent<Renderer>().enabled = true;
                g.GetComponent<Renderer>().material = this.xray;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados4)
            {
                g.GetComponent<Renderer>().enabled = true;
                g.GetComponent<Renderer>().material = this.xray;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados5)
            {
                g.GetComponent<Renderer>().enabled = true;
                g.GetComponent<Renderer>().material = this.xray;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados6)
            {
                g.GetComponent<Renderer>().enabled = true;
                g.GetComponent<Renderer>().material = this.xray;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados7)
            {
                g.GetComponent<Renderer>().enabled = true;
                g.GetComponent<Renderer>().material = this.xray;
                g.GetComponent<Collider>().enabled = false;
            }
            // Only the target's material is restored, chosen by the tag in searchV2.realtag, and
            // its collider stays disabled like the rest. The eight checks compare against distinct
            // strings, so at most one matches. If realtag is none of them, the target stays xray.
            // For example, realtag "colon" gives the target mat7.
            if (searchV2.realtag == "digestivo")
            {
                searchV2.target.GetComponent<Renderer>().material = this.mat;
            }
            if (searchV2.realtag == "digestivo2")
            {
                searchV2.target.GetComponent<Renderer>().material = this.mat1;
            }
            if (searchV2.realtag == "lingua")
            {
                searchV2.target.GetComponent<Renderer>().material = this.mat2;
            }
            if (searchV2.realtag == "figado")
            {
                searchV2.target.GetComponent<Renderer>().material = this.mat3;
            }
            if (searchV2.realtag == "baco")
            {
                searchV2.target.GetComponent<Renderer>().material = this.mat4;
            }
            if (searchV2.realtag == "pancreas")
            {
                searchV2.target.GetComponent<Renderer>().material = this.mat5;
            }
            if (searchV2.realtag == "cecon")
            {
                searchV2.target.GetComponent<Renderer>().material = this.mat6;
            }
            if (searchV2.realtag == "colon")
            {
                searchV2.target.GetComponent<Renderer>().material = this.mat7;
            }
            // Clearing the flag makes the highlight a single-pass action; later passes leave the
            // materials as set here until a button press or a new request.
            search = 0;
            this.btnDigestivo = 0;
        }
        // A hide request turns off the renderer and collider of every group, whatever the current
        // state.
        if (search == 2)
        {
            this.estados = GameObject.FindGameObjectsWithTag("digestivo");
            this.estados1 = GameObject.FindGameObjectsWithTag("digestivo2");
            this.estados2 = GameObject.FindGameObjectsWithTag("lingua");
            this.estados3 = GameObject.FindGameObjectsWithTag("figado");
            this.estados4 = GameObject.FindGameObjectsWithTag("baco");
            this.estados5 = GameObject.FindGameObjectsWithTag("pancreas");
            this.estados6 = GameObject.FindGameObjectsWithTag("cecon");
            this.estados7 = GameObject.FindGameObjectsWithTag("colon");
            foreach (GameObject g in this.estados)
            {
                g.GetComponent<Renderer>().enabled = false;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados1)
            {
                g.GetComponent<Renderer>().enabled = false;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados2)
            {
                g.GetComponent<Renderer>().enabled = false;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados3)
            {
                g.GetComponent<Renderer>().enabled = false;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados4)
            {
                g.GetComponent<Renderer>().enabled = false;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados5)
            {
                g.GetComponent<Renderer>().enabled = false;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados6)
            {
                g.GetComponent<Renderer>().enabled = false;
                g.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject g in this.estados7)
            {
                g.GetComponent<Renderer>().enabled = false;
                g.GetComponent<Collider>().enabled = false;
            }
            search = 0;
            // Setting state 1 makes the next press the show-all step, which brings back each
            // group's own material and its colliders.
            this.btnDigestivo = 1;
        }
    }

    /// <summary>
    /// Runs once at start, as UnityScript's entry point. It reads the lingua, baco and pancreas
    /// materials from the first tagged object. FindWithTag returns null when no object has the tag,
    /// so the next line would then throw.
    /// </summary>
    public virtual void Main()
    {
        this.objeto2 = GameObject.FindWithTag("lingua");
        this.mat2 = this.objeto2.GetComponent<Renderer>().material;

        this.objeto4 = GameObject.FindWithTag("baco");
        this.mat4 = this.objeto4.GetComponent<Renderer>().material;
        this.objeto5 = GameObject.FindWithTag("pancreas");
        this.mat5 = this.objeto5.GetComponent<Renderer>().material;
        // These arrays are filled before any press, but each OnGUI branch re-queries the tags it
        // loops over. The exception is the state 0 branch, which reuses estados6 and estados7 as
        // stored. Those two, like estados1, are not found here.
        this.estados = GameObject.FindGameObjectsWithTag("digestivo");
        this.estados2 = GameObject.FindGameObjectsWithTag("lingua");
        this.estados3 = GameObject.FindGameObjectsWithTag("figado");
        this.estados4 = GameObject.FindGameObjectsWithTag("baco");
        this.estados5 = GameObject.FindGameObjectsWithTag("pancreas");
    }
}
