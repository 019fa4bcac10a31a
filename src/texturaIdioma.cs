/*
 * Each frame sets the renderer's main texture to texbr for br or texus for us; other codes leave
 * it.
 */
using UnityEngine;
[System.Serializable]

public class texturaIdioma : MonoBehaviour {
public Texture texus;
public Texture texbr;
public void Update () {
if(idioma.bx=="br")
{
GetComponent<Renderer>().material.mainTexture=texbr;
}
if(idioma.bx=="us")
{
GetComponent<Renderer>().material.mainTexture=texus;
}
	
}
}
