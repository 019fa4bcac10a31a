/*
 * A three-state toggle button controls how the urinary organs are shown, and a per-frame pass
 * keeps the genital parts in step with it and with the reproductive button's state. Main gathers
 * the tagged objects and their starting materials. OnGUI moves btnUrinario through 2 (shown; next
 * press turns x-ray), 0 (x-ray; next press hides) and 1 (hidden; next press shows again), setting
 * urinario to 1, 0 and 2 to match. The showing press also raises the shared static componente.
 * LateUpdate combines urinario with botaoReprodutor.reprodutor and applies the matching look to
 * estados4, the prostate and the urethra.
 */
using System;
using Boo;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class botaoUrinario : MonoBehaviour
{
    /// <summary>
    /// Chooses which of the three buttons in OnGUI is drawn and what its press does; starting at 2
    /// means the first press switches to x-ray.
    /// </summary>
    private int btnUrinario = 2;
    /// <summary>
    /// Visible state that LateUpdate reads: 2 shown, 1 x-ray, 0 hidden.
    /// </summary>
    public int urinario = 2;
    [NonSerialized]
    public static int search;
    /// <summary>
    /// The initializer copies the static only once, at construction; LateUpdate refreshes this copy
    /// every frame before using it.
    /// </summary>
    public int reprodutor = botaoReprodutor.reprodutor;
    /// <summary>
    /// Set to 1 by the show press and cleared by LateUpdate after it restores the genital parts, so
    /// that restore, with its AddComponent calls, runs once per show.
    /// </summary>
    [NonSerialized]
    public static int componente;
    /// <summary>
    /// Main fills this with every object tagged bexiga; estados2, estados3 and estados4 hold the
    /// rins, ureter and penis tags in the same way.
    /// </summary>
    public GameObject[] estados;
    /// <summary>
    /// Material of the first bexiga object found, put back when the group is shown after x-ray;
    /// mat2, mat3 and mat4 play the same role for their groups.
    /// </summary>
    public Material mat;
    public GameObject objeto;
    public GameObject[] estados2;
    public Material mat2;
    public GameObject objeto2;
    public GameObject[] estados3;
    public Material mat3;
    public GameObject objeto3;
    public GameObject[] estados4;
    public Material mat4;
    public GameObject objeto4;
    public GameObject uretra;
    public Material uretramat;
    public GameObject prostata;
    public Material prostatamat;
    public GameObject rins;
    public Material rinsmat;
    /// <summary>
    /// Single material applied to every part, and to rins, in the x-ray state.
    /// </summary>
    public Material xray;
    public string rotulo;
    public string rotulobr;
    public string rotuloen;
    public string rotulosp;
    public GUISkin myskin;

    public virtual void OnGUI()
    {
        GUI.skin = this.myskin;
        // For any other language code, rotulo keeps its last value.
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
        // Reached after the x-ray press; this press hides the bladder, kidney and ureter groups
        // and the rins object.
        if ((this.btnUrinario == 0) && GUI.Button(new Rect(10f, 460f, 110f, 50f), Boo.Lang.Runtime.RuntimeServices.op_Addition(" : ", this.rotulo)))
        {
            foreach (GameObject bexiga in this.estados)
            {
                bexiga.active = false;
            }
            foreach (GameObject rim in this.estados2)
            {
                rim.active = false;
            }
            foreach (GameObject ureter in this.estados3)
            {
                ureter.active = false;
            }
            this.rins.active = false;
            this.urinario = 0;
            this.btnUrinario = 1;
        }
        // Hidden state: the press reactivates every group, restores its saved material and adds a
        // MeshCollider, since the x-ray press destroyed the previous ones.
        if ((this.btnUrinario == 1) && GUI.Button(new Rect(10f, 460f, 110f, 50f), Boo.Lang.Runtime.RuntimeServices.op_Addition("   ", this.rotulo)))
        {
            foreach (GameObject bexiga in this.estados)
            {
                bexiga.active = true;
                bexiga.GetComponent<Renderer>().material = this.mat;
                bexiga.AddComponent(typeof(MeshCollider));
            }
            foreach (GameObject rim in this.estados2)
            {
                rim.active = true;
                rim.GetComponent<Renderer>().material = this.mat2;
                rim.AddComponent(typeof(MeshCollider));
            }
            foreach (GameObject ureter in this.estados3)
            {
                ureter.active = true;
                ureter.GetComponent<Renderer>().material = this.mat3;
                ureter.AddComponent(typeof(MeshCollider));
            }
            this.rins.active = true;
            this.rins.GetComponent<Renderer>().material = this.rinsmat;
            this.urinario = 2;
            // Tells LateUpdate to restore the genital parts once.
            componente = 1;
            this.btnUrinario = 2;
        }
        // Shown state: the press swaps every part to x-ray and destroys its collider; a destroyed
        // component is removed at the end of the frame.
        if ((this.btnUrinario == 2) && GUI.Button(new Rect(10f, 460f, 110f, 50f), Boo.Lang.Runtime.RuntimeServices.op_Addition(":: ", this.rotulo)))
        {
            foreach (GameObject bexiga in this.estados)
            {
                bexiga.GetComponent<Renderer>().material = this.xray;
                UnityEngine.Object.Destroy(bexiga.GetComponent<Collider>());
            }
            foreach (GameObject rim in this.estados2)
            {
                rim.GetComponent<Renderer>().material = this.xray;
                UnityEngine.Object.Destroy(rim.GetComponent<Collider>());
            }
            foreach (GameObject ureter in this.estados3)
            {
                ureter.GetComponent<Renderer>().material = this.xray;
                UnityEngine.Object.Destroy(ureter.GetComponent<Collider>());
            }
            this.rins.GetComponent<Renderer>().material = this.xray;
            this.urinario = 1;
            this.btnUrinario = 0;
        }
    }

    /// <summary>
    /// The branches are tested in this order, so shown beats x-ray and x-ray beats hidden. For
    /// example, urinario 0 with reprodutor 2 takes the first branch. That branch acts only while
    /// componente is 1; otherwise nothing changes.
    /// </summary>
    public virtual void LateUpdate()
    {
        this.reprodutor = botaoReprodutor.reprodutor;
        if ((this.urinario == 2) || (this.reprodutor == 2))
        {
            if (componente == 1)
            {
                foreach (GameObject genital in this.estados4)
                {
                    genital.active = true;
                    genital.GetComponent<Renderer>().material = this.mat4;
                    genital.AddComponent(typeof(MeshCollider));
                }
                this.prostata.active = true;
                this.prostata.GetComponent<Renderer>().material = this.prostatamat;
                this.prostata.AddComponent(typeof(MeshCollider));
                this.uretra.active = true;
                this.uretra.GetComponent<Renderer>().material = this.uretramat;
                this.uretra.AddComponent(typeof(MeshCollider));
                componente = 0;
            }
        }
        else if ((this.urinario == 1) || (this.reprodutor == 1))
        {
            // Runs every frame while either system is in x-ray, so the material is reassigned and
            // Destroy is called again on each frame.
            foreach (GameObject genital in this.estados4)
            {
                genital.active = true;
                genital.GetComponent<Renderer>().material = this.xray;
                UnityEngine.Object.Destroy(genital.GetComponent<Collider>());
            }
            this.prostata.active = true;
            this.prostata.GetComponent<Renderer>().material = this.xray;
            UnityEngine.Object.Destroy(this.prostata.GetComponent<Collider>());
            this.uretra.active = true;
            this.uretra.GetComponent<Renderer>().material = this.xray;
            UnityEngine.Object.Destroy(this.uretra.GetComponent<Collider>());
        }
        else if ((this.urinario == 0) || (this.reprodutor == 0))
        {
            // Reached only when neither value is 2 or 1 and at least one is 0.
            foreach (GameObject genital in this.estados4)
            {
                genital.active = false;
            }
            this.prostata.active = false;
            this.uretra.active = false;
        }
    }

    /// <summary>
    /// Records the material of the first object carrying each tag before any press changes it.
    /// Every one of the four tags must be on at least one object, because each result is
    /// dereferenced at once.
    /// </summary>
    public virtual void Main()
    {
        this.objeto = GameObject.FindWithTag("bexiga");
        this.mat = this.objeto.GetComponent<Renderer>().material;
        this.objeto2 = GameObject.FindWithTag("rins");
        this.mat2 = this.objeto2.GetComponent<Renderer>().material;
        this.objeto3 = GameObject.FindWithTag("ureter");
        this.mat3 = this.objeto3.GetComponent<Renderer>().material;
        this.objeto4 = GameObject.FindWithTag("penis");
        this.mat4 = this.objeto4.GetComponent<Renderer>().material;
        // uretra, prostata and rins are not looked up here, so they must already be assigned in
        // the inspector.
        this.uretramat = this.uretra.GetComponent<Renderer>().material;
        this.prostatamat = this.prostata.GetComponent<Renderer>().material;
        this.rinsmat = this.rins.GetComponent<Renderer>().material;
        this.estados = GameObject.FindGameObjectsWithTag("bexiga");
        this.estados2 = GameObject.FindGameObjectsWithTag("rins");
        this.estados3 = GameObject.FindGameObjectsWithTag("ureter");
        this.estados4 = GameObject.FindGameObjectsWithTag("penis");
    }
}
