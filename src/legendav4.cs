/*
 * Holds an anatomy part's label in several languages and handles its selection by swapping tag and
 * material. Main saves the starting material and tag. tagtag toggles between the select tag with
 * OrbitCam.matselect and the saved tag and material, updating legendav2.legenda2 and the count in
 * botaoExcluir.excluir. voltacor and putrealtag2 put the saved look back, and gizmo adds or
 * removes a gizmoleg marker.
 */
using System;
using Boo;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class legendav4 : MonoBehaviour
{
    public string textbr;
    public string textus;
    public string textsp;
    public string textla;
    public string textjp;
    public string textfr;
    public string text;
    [NonSerialized]
    public static object newxray;
    private object realmaterial;
    private object realtag2;
    [NonSerialized]
    public static object realtag;
    [NonSerialized]
    public static int putrealtag;
    public int select;
    public object limpatag;
    public int doonce;
    public object thetag;
    public int legendaSize = 200;

    /// <summary>
    /// Also handles jp, fr and la. For la-br, la-us or any other code, text keeps its previous
    /// value.
    /// </summary>
    public virtual void LateUpdate()
    {
        if (idioma.bx == "br")
        {
            this.text = this.textbr;
        }
        if (idioma.bx == "us")
        {
            this.text = this.textus;
        }
        if (idioma.bx == "sp")
        {
            this.text = this.textsp;
        }
        if (idioma.bx == "jp")
        {
            this.text = this.textjp;
        }
        if (idioma.bx == "fr")
        {
            this.text = this.textfr;
        }
        if (idioma.bx == "la")
        {
            this.text = this.textla;
        }
    }

    /// <summary>
    /// Restores the saved material unless the part is selected, so a selected part keeps its
    /// highlight; algo is not used.
    /// </summary>
    public virtual void voltacor(int algo)
    {
        if (this.gameObject.tag != "select")
        {
            Renderer rend = base.GetComponent<Renderer>();
            object material = this.realmaterial;
            if (!(material is Material))
            {
                material = Boo.Lang.Runtime.RuntimeServices.Coerce(material, typeof(Material));
            }
            rend.material = (Material) material;
        }
    }

    /// <summary>
    /// Both checks read the tag before gotag changes it at the end, so exactly one branch runs per
    /// call: an unselected part becomes selected, and a selected part is deselected.
    /// </summary>
    public virtual void tagtag(int algo)
    {
        if (this.gameObject.tag != "select")
        {
            this.thetag = "select";
            this.gameObject.GetComponent<Renderer>().material = OrbitCam.matselect;
            // Only br and us get a selected caption; in other languages legenda2 keeps its last
            // text.
            if (idioma.bx == "br")
            {
                legendav2.legenda2 = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.text, " selecionado");
            }
            if (idioma.bx == "us")
            {
                legendav2.legenda2 = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.text, " selected");
            }
            // Rises by one per selection and falls by one per deselection in the branch below.
            botaoExcluir.excluir++;
        }
        if (this.gameObject.tag == "select")
        {
            this.thetag = this.realtag2;
            Renderer rend = this.gameObject.GetComponent<Renderer>();
            object material = this.realmaterial;
            if (!(material is Material))
            {
                material = Boo.Lang.Runtime.RuntimeServices.Coerce(material, typeof(Material));
            }
            rend.material = (Material) material;
            // Uses the English word for every language.
            legendav2.legenda2 = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.text, " deselected");
            botaoExcluir.excluir--;
        }
        this.gotag();
    }

    /// <summary>
    /// Applies thetag as the object's tag, coercing it to string first because the field is typed
    /// object.
    /// </summary>
    public virtual void gotag()
    {
        GameObject objeto = this.gameObject;
        object tag = this.thetag;
        if (!(tag is string))
        {
            tag = Boo.Lang.Runtime.RuntimeServices.Coerce(tag, typeof(string));
        }
        objeto.tag = (string) tag;
    }

    /// <summary>
    /// doonce records whether a marker was added: the first call adds one and sets 1, the next
    /// destroys it and sets 0.
    /// </summary>
    public virtual void gizmo(int algo)
    {
        if (this.doonce == 1)
        {
            UnityEngine.Object.Destroy(base.GetComponent("gizmoleg"));
            this.doonce = 0;
        }
        else
        {
            this.gameObject.AddComponent<gizmoleg>();
            this.doonce = 1;
        }
    }

    /// <summary>
    /// Resets both the tag and the material to the values saved by Main, whatever the current
    /// selection state.
    /// </summary>
    public virtual void putrealtag2()
    {
        GameObject objeto = this.gameObject;
        object tag = this.realtag2;
        if (!(tag is string))
        {
            tag = Boo.Lang.Runtime.RuntimeServices.Coerce(tag, typeof(string));
        }
        objeto.tag = (string) tag;
        Renderer rend = this.gameObject.GetComponent<Renderer>();
        object material = this.realmaterial;
        if (!(material is Material))
        {
            material = Boo.Lang.Runtime.RuntimeServices.Coerce(material, typeof(Material));
        }
        rend.material = (Material) material;
    }

    /// <summary>
    /// The restore methods use realmaterial and realtag2, so this must run before them.
    /// </summary>
    public virtual void Main()
    {
        this.realmaterial = base.GetComponent<Renderer>().material;
        this.realtag2 = this.gameObject.tag;
        // The static is shared, so it holds the tag of whichever instance ran Main last.
        realtag = this.realtag2;
    }
}
