/*
 * Draws one button that moves the objects tagged venoso, arterial and coracao through three looks:
 * x-ray materials with colliders off, hidden, and their stored materials with colliders on.
 * btnCirculacao holds which look the next click applies. The tag lookups are kept in estados,
 * estados2 and estados3 for later clicks. The static search field lets other code force a look: 1
 * shows everything in x-ray except searchV2.target, which gets its stored material back, and 2
 * hides everything. Main must run before any restore so that mat, mat2 and mat3 hold real
 * materials.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class botaoCirculacao : MonoBehaviour
{
    /// <summary>
    /// Next action of the shared button: 2 applies x-ray, 0 hides, 1 restores. It starts at 2, so
    /// the first click applies x-ray.
    /// </summary>
    private int btnCirculacao;

    /// <summary>
    /// Read and reset to 0 in every OnGUI that handles it: 0 means no request, and 1 and 2 force
    /// the x-ray and hidden looks.
    /// </summary>
    [NonSerialized]
    public static int search;

    public GameObject[] estados;

    /// <summary>
    /// Filled by Main from the first venoso object and put back on every venoso object on restore;
    /// mat2 and mat3 do the same for arterial and coracao.
    /// </summary>
    public Material mat;

    public GameObject objeto;

    public GameObject[] estados2;

    public Material mat2;

    public GameObject objeto2;

    public GameObject[] estados3;

    public Material mat3;

    public GameObject objeto3;

    public Material xrayart;

    public Material xrayven;

    public Material xray;

    /// <summary>
    /// Text shown on the button, copied from one of the per-language strings on each OnGUI call.
    /// </summary>
    public string rotulo;

    public string rotulobr;

    public string rotuloen;

    public string rotulosp;

    public GUISkin myskin;

    public botaoCirculacao()
    {
        btnCirculacao = 2;
        rotulobr = "Circulatório";
        rotuloen = "Circulatory";
    }

    static botaoCirculacao()
    {
    }

    public virtual void OnGUI()
    {
        GUI.skin = myskin;
        // A code other than br, us or sp leaves rotulo unchanged, so the last matched language
        // stays on the button.
        if (idioma.bx == "br")
        {
            rotulo = rotulobr;
        }
        if (idioma.bx == "us")
        {
            rotulo = rotuloen;
        }
        if (idioma.bx == "sp")
        {
            rotulo = rotulosp;
        }
        // The three checks run in order within one call. A click that moves 0 to 1, or 1 to 2,
        // lets the next check draw its button in the same pass, while a move from 2 to 0 waits for
        // the next call. Each state uses its own label prefix.
        if (btnCirculacao == 0 && GUI.Button(new Rect(10f, 280f, 110f, 50f), " : " + rotulo))
        {
            // These lookups are stored because the restore branch reuses the arrays without
            // searching again.
            estados = GameObject.FindGameObjectsWithTag("venoso");
            estados2 = GameObject.FindGameObjectsWithTag("arterial");
            estados3 = GameObject.FindGameObjectsWithTag("coracao");
            foreach (GameObject veia in estados)
            {
                veia.GetComponent<Renderer>().enabled = false;
            }
            foreach (GameObject arteria in estados2)
            {
                arteria.GetComponent<Renderer>().enabled = false;
            }
            foreach (GameObject coracao in estados3)
            {
                coracao.GetComponent<Renderer>().enabled = false;
            }
            btnCirculacao = 1;
        }
        // Relies on arrays filled by the hide branch or by search 2, the only two places that set
        // state 1.
        if (btnCirculacao == 1 && GUI.Button(new Rect(10f, 280f, 110f, 50f), "   " + rotulo))
        {
            foreach (GameObject veia in estados)
            {
                veia.GetComponent<Renderer>().enabled = true;
                veia.GetComponent<Renderer>().material = mat;
                veia.GetComponent<Collider>().enabled = true;
            }
            foreach (GameObject arteria in estados2)
            {
                arteria.GetComponent<Renderer>().enabled = true;
                arteria.GetComponent<Renderer>().material = mat2;
                arteria.GetComponent<Collider>().enabled = true;
            }
            foreach (GameObject coracao in estados3)
            {
                coracao.GetComponent<Renderer>().enabled = true;
                coracao.GetComponent<Renderer>().material = mat3;
                coracao.GetComponent<Collider>().enabled = true;
            }
            btnCirculacao = 2;
        }
        // Renderers are left as they are, so only the materials change, and turning colliders off
        // stops the x-ray objects from colliding.
        if (btnCirculacao == 2 && GUI.Button(new Rect(10f, 280f, 110f, 50f), ":: " + rotulo))
        {
            estados = GameObject.FindGameObjectsWithTag("venoso");
            estados2 = GameObject.FindGameObjectsWithTag("arterial");
            estados3 = GameObject.FindGameObjectsWithTag("coracao");
            foreach (GameObject veia in estados)
            {
                veia.GetComponent<Renderer>().material = xrayven;
                veia.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject arteria in estados2)
            {
                arteria.GetComponent<Renderer>().material = xrayart;
                arteria.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject coracao in estados3)
            {
                coracao.GetComponent<Renderer>().material = xray;
                coracao.GetComponent<Collider>().enabled = false;
            }
            btnCirculacao = 0;
        }
        // Renderers are switched back on here in case the hidden look was active, and then only
        // the searched target gets its stored material.
        if (search == 1)
        {
            estados = GameObject.FindGameObjectsWithTag("venoso");
            estados2 = GameObject.FindGameObjectsWithTag("arterial");
            estados3 = GameObject.FindGameObjectsWithTag("coracao");
            foreach (GameObject veia in estados)
            {
                veia.GetComponent<Renderer>().enabled = true;
                veia.GetComponent<Renderer>().material = xrayven;
                veia.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject arteria in estados2)
            {
                arteria.GetComponent<Renderer>().enabled = true;
                arteria.GetComponent<Renderer>().material = xrayart;
                arteria.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject coracao in estados3)
            {
                // The heart gets xray here, as on the button path.
                coracao.GetComponent<Renderer>().enabled = true;
                coracao.GetComponent<Renderer>().material = xray;
                coracao.GetComponent<Collider>().enabled = false;
            }
            // The tag in searchV2.realtag picks which stored material the target gets; a tag
            // outside these three leaves it in x-ray.
            if (searchV2.realtag == "venoso")
            {
                searchV2.target.GetComponent<Renderer>().material = mat;
            }
            if (searchV2.realtag == "arterial")
            {
                searchV2.target.GetComponent<Renderer>().material = mat2;
            }
            if (searchV2.realtag == "coracao")
            {
                searchV2.target.GetComponent<Renderer>().material = mat3;
            }
            // Clearing search makes each request run once, and state 0 makes the next click hide
            // everything.
            search = 0;
            btnCirculacao = 0;
        }
        // Unlike the button's hide branch, which only turns renderers off, this also disables
        // colliders, and state 1 makes the next click restore.
        if (search == 2)
        {
            estados = GameObject.FindGameObjectsWithTag("venoso");
            estados2 = GameObject.FindGameObjectsWithTag("arterial");
            estados3 = GameObject.FindGameObjectsWithTag("coracao");
            foreach (GameObject veia in estados)
            {
                veia.GetComponent<Renderer>().enabled = false;
                veia.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject arteria in estados2)
            {
                arteria.GetComponent<Renderer>().enabled = false;
                arteria.GetComponent<Collider>().enabled = false;
            }
            foreach (GameObject coracao in estados3)
            {
                coracao.GetComponent<Renderer>().enabled = false;
                coracao.GetComponent<Collider>().enabled = false;
            }
            search = 0;
            btnCirculacao = 1;
        }
        // Mouse y counts up from the bottom but GUI y counts down from the top. On a
        // 600-pixel-high screen with the mouse at y 100, the box sits at y 495, 10 pixels right of
        // the cursor.
        if (GUI.tooltip != string.Empty)
        {
            GUI.TextArea(new Rect(Input.mousePosition.x + 10f, (float)Screen.height - Input.mousePosition.y - 5f, 210f, 22f), GUI.tooltip);
        }
    }

    /// <summary>
    /// The first object found for each tag supplies the material that restore later puts on every
    /// object with that tag.
    /// </summary>
    public virtual void Main()
    {
        objeto = GameObject.FindWithTag("venoso");
        mat = objeto.GetComponent<Renderer>().material;
        objeto2 = GameObject.FindWithTag("arterial");
        mat2 = objeto2.GetComponent<Renderer>().material;
        objeto3 = GameObject.FindWithTag("coracao");
        mat3 = objeto3.GetComponent<Renderer>().material;
    }
}
