/*
 * Draws a small caption box beside the screen point OrbitCam.posicao while botaoRemoveTudo.R1f is
 * 0. The box shows the shared text legenda2, which legendav4 overwrites when a part is selected or
 * deselected.
 */
using System;
using Boo;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class legendav2 : MonoBehaviour
{
    [NonSerialized]
    public static string legenda2 = "clique e arraste para mover";
    [NonSerialized]
    public static string legenda3 = "clique e arraste para mover";

    public virtual void OnGUI()
    {
        if (botaoRemoveTudo.R1f == 0)
        {
            GUI.skin = botaoPele.myskin2;
            // posicao is flipped into GUI space by subtracting its y from Screen.height.
            GUI.Label(new Rect(OrbitCam.posicao.x + (12f * onScreenControl.dsm), (float) Screen.height - OrbitCam.posicao.y - 12f, 180f * onScreenControl.dsm, 18f * onScreenControl.dsm), string.Empty, "box");
            GUI.Label(new Rect(OrbitCam.posicao.x + (15f * onScreenControl.dsm), (float) Screen.height - OrbitCam.posicao.y - 12f, 210f * onScreenControl.dsm, 22f * onScreenControl.dsm), legenda2);
            // The colour is set after the box and caption are drawn, so it affects the arrow label
            // and any GUI drawn after it this frame.
            if (botaoSkybox.claro == 0)
            {
                GUI.color = Color.white;
            }
            if (botaoSkybox.claro == 1)
            {
                GUI.color = Color.black;
            }
            GUI.Label(new Rect(OrbitCam.posicao.x, (float) Screen.height - OrbitCam.posicao.y - 10f, 20f, 22f * onScreenControl.dsm), "<");
        }
    }
}
