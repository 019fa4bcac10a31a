/*
 * Draws a marker icon and a translated label beside its object on screen while the object's
 * collider is enabled. It reads the text from legendav4 on the same object, and takes its skin and
 * icon from botaoPele statics and its colour from botaoSkybox.claro. legendav4.gizmo adds this
 * component, and it removes itself once the object's renderer is disabled.
 */
using System;
using Boo;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class gizmoleg : MonoBehaviour
{
    public Texture bv;
    public Transform target;
    private Vector3 thisTransform;
    public string text;

    public virtual void OnGUI()
    {
        // Viewport y grows upward and GUI y grows downward, so each rect's y is Screen.height
        // minus the viewport y times the height; offsets and sizes are multiplied by
        // onScreenControl.dsm.
        this.thisTransform = Camera.main.WorldToViewportPoint(this.target.position);
        GUI.skin = botaoPele.myskin2;
        this.bv = botaoPele.gizmoleg;
        if (botaoSkybox.claro == 0)
        {
            GUI.color = Color.white;
        }
        if (botaoSkybox.claro == 1)
        {
            GUI.color = Color.black;
        }
        if (idioma.bx == "br")
        {
            this.text = this.gameObject.GetComponent<legendav4>().textbr;
        }
        if (idioma.bx == "us")
        {
            this.text = this.gameObject.GetComponent<legendav4>().textus;
        }
        if (idioma.bx == "sp")
        {
            this.text = this.gameObject.GetComponent<legendav4>().textsp;
        }
        if (this.gameObject.GetComponent<Collider>().enabled)
        {
            GUI.Label(new Rect((this.thisTransform.x * Screen.width) - (3f * onScreenControl.dsm), (float) Screen.height - (this.thisTransform.y * Screen.height) - (8f * onScreenControl.dsm), 18f * onScreenControl.dsm, 18f * onScreenControl.dsm), this.bv);
            GUI.Label(new Rect((this.thisTransform.x * Screen.width) + (12f * onScreenControl.dsm), (float) Screen.height - (this.thisTransform.y * Screen.height) - (8f * onScreenControl.dsm), 150f * onScreenControl.dsm, 20f * onScreenControl.dsm), this.text);
        }
        if (!this.gameObject.GetComponent<Renderer>().enabled)
        {
            // legendav4's doonce is 1 while this marker exists, so this gizmo call destroys the
            // marker and resets doonce to 0, and the next gizmo call adds a new one.
            this.gameObject.SendMessage("gizmo", 0);
            UnityEngine.Object.Destroy(this);
        }
    }

    public virtual void Main()
    {
        // OnGUI reads target.position, so target must be set before drawing.
        this.target = this.gameObject.transform;
    }
}
