/*
 * Toggles the scene between day and night skyboxes with one top-right button, hides the base
 * renderer at night, and keeps the state in the static claro, 1 for day and 0 for night.
 */
using UnityEngine;

[System.Serializable]
public class botaoSkybox : MonoBehaviour {
 [System.NonSerialized]
	static public int claro = 1;
		 public Material dayMaterial;
	 public Material nightMaterial;
	 public Texture day;
	 public Texture night;
	 
	 public GameObject @base;

public botaoSkybox () {
	ButtonText = day;
}

void Awake () {
RenderSettings.skybox=dayMaterial;	
}
 
     void OnGUI()
     {
 
 if (onScreenControl.showControls==1 && GUI.Button (new Rect (Screen.width-200*onScreenControl.dsm,10,40*onScreenControl.dsm,35*onScreenControl.dsm), ButtonText))
    {
         // The current skybox decides the branch, so if it is neither material a click changes
         // nothing.
         if ( RenderSettings.skybox==dayMaterial) {
             ButtonText = night;
             RenderSettings.skybox = nightMaterial;
             @base.GetComponent<Renderer>().enabled=false;
             claro=0;
         }
         else if ( RenderSettings.skybox == nightMaterial) {
             ButtonText = day;
             RenderSettings.skybox = dayMaterial;
             @base.GetComponent<Renderer>().enabled=true;
             claro=1;
             }
 }
}
public Texture ButtonText;
}
