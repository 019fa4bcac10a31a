/*
 * Offers a pair of buttons that hide and then restore every object tagged select, coordinated
 * through the static excluir and incluir flags. A press on the exclude button hides the objects
 * and arms the include button. A press on the include button shows them again, re-enables their
 * colliders and calls putrealtag2 on each one's legendav4 component.
 */
using System;
using UnityEngine;

[Serializable]
public class botaoExcluir : MonoBehaviour
{
    [NonSerialized]
    public static int excluir;
    [NonSerialized]
    public static int incluir;
    private int btn;
    public GameObject[] estados;
    public string exclu;
    public string excluirbr;
    public string excluirus;
    public string excluirfr;
    public string excluirsp;
    public string excluirjp;
    public string inclu;
    public string incluirbr;
    public string incluirus;
    public string incluirsp;
    public string incluirfr;
    public string incluirjp;

    public virtual void LateUpdate()
    {
    }

    public virtual void OnGUI()
    {
        GUI.skin = botaoPele.myskin2;
        if (idioma.bx == "br")
        {
            this.exclu = this.excluirbr;
            this.inclu = this.incluirbr;
        }
        if (idioma.bx == "us")
        {
            this.exclu = this.excluirus;
            this.inclu = this.incluirus;
        }
        if (idioma.bx == "sp")
        {
            this.exclu = this.excluirsp;
            this.inclu = this.incluirsp;
        }
        if (idioma.bx == "fr")
        {
            this.exclu = this.excluirfr;
            this.inclu = this.incluirfr;
        }
        if (idioma.bx == "jp")
        {
            this.exclu = this.excluirjp;
            this.inclu = this.incluirjp;
        }
        // The exclude button shows whenever excluir is 1 or more. Positions scale with
        // onScreenControl.dsm: with dsm 1 on an 800x600 screen, the rect is x 350, y 520, 140 by
        // 25. The include button sits 30 units lower, at y 550.
        if ((excluir >= 1) && GUI.Button(new Rect((float)((Screen.width / 2) - (50f * onScreenControl.dsm)), (float)(Screen.height - (80 * onScreenControl.dsm)), (float)(140 * onScreenControl.dsm), (float)(25f * onScreenControl.dsm)), this.exclu))
        {
            this.estados = GameObject.FindGameObjectsWithTag("select");
            foreach (GameObject estado in this.estados)
            {
                estado.GetComponent<Renderer>().enabled = false;
                estado.GetComponent<Collider>().enabled = false;
            }
            incluir = 1;
            excluir = 0;
        }
        if ((incluir == 1) && GUI.Button(new Rect((float)((Screen.width / 2) - (50f * onScreenControl.dsm)), (float)(Screen.height - (50 * onScreenControl.dsm)), (float)(140 * onScreenControl.dsm), (float)(25f * onScreenControl.dsm)), this.inclu))
        {
            // The hidden objects are found again because disabling the Renderer and Collider
            // leaves the GameObject active, and FindGameObjectsWithTag returns active objects.
            this.estados = GameObject.FindGameObjectsWithTag("select");
            foreach (GameObject estado in this.estados)
            {
                estado.GetComponent<Renderer>().enabled = true;
                estado.GetComponent<Collider>().enabled = true;
                estado.GetComponent<legendav4>().putrealtag2();
            }
            incluir = 0;
            excluir = 0;
        }
    }

    public virtual void Main()
    {
    }
}
