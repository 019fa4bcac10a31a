/*
 * Runs a three-state button that cycles every object tagged noduloslinfaticos, vasoslinfaticos and
 * gruposnodulos through x-ray, hidden and normal display. The state lives in btnLinfatico: 2 turns
 * all three groups to the xray material and goes to 0, 0 hides them and goes to 1, and 1 shows
 * them with their own materials and goes back to 2. The static search flag is set outside this
 * class and forces a state from outside the button. 1 shows the x-ray view with only
 * searchV2.target in its own material, and 2 hides everything; OnGUI then clears the flag.
 */
using UnityEngine;

[System.Serializable]
public class botaoLinfatico : MonoBehaviour
{
	/// <summary>
	/// Only 1 and 2 have an effect. Each is handled once in the next OnGUI call and then reset to
	/// 0.
	/// </summary>
	public static int search;
	/// <summary>
	/// Starts at 2, so the first click turns the lymphatic models to x-ray. The button label prefix
	/// shows the current state: ":: " for 2, " : " for 0 and "   " for 1.
	/// </summary>
	private int btnLinfatico = 2;
	public GameObject[] estados;
	public Material mat;
	public GameObject[] estados2;
	public Material mat2;
	public GameObject[] estados3;
	public Material mat3;
	public Material xray;
	public string rotulo;
	public string rotulobr;
	public string rotuloen;
	public string rotulosp;
	
	public GUISkin myskin;

    public virtual void OnGUI()
    {
		GUI.skin = myskin;
		
		// If idioma.bx matches none of the three codes, rotulo keeps whatever value it had before.
		if (idioma.bx == "br" ) { rotulo = rotulobr; }
		if (idioma.bx == "us" ) { rotulo = rotuloen; }
		if (idioma.bx == "sp" ) { rotulo = rotulosp; }
		
		// The three blocks run in order within one OnGUI call. A click in one block changes
		// btnLinfatico before the next block is tested, so the next state's button can draw during
		// that same call.
		if (btnLinfatico == 0) {
			if (GUI.Button(new Rect(10, 520, 110, 50), " : " + rotulo)) {
				estados = GameObject.FindGameObjectsWithTag("noduloslinfaticos");
				estados2 = GameObject.FindGameObjectsWithTag("vasoslinfaticos");
				estados3 = GameObject.FindGameObjectsWithTag("gruposnodulos");
				for (var x = 0; x < estados.Length; x++) {
					estados[x].GetComponent<Renderer>().enabled = false;
				}
				for (var y = 0; y < estados2.Length; y++) {
					estados2[y].GetComponent<Renderer>().enabled = false;
				}
				for (var z = 0; z < estados3.Length; z++) {
					estados3[z].GetComponent<Renderer>().enabled = false;
				}
				btnLinfatico = 1;
			}
		}
		
		// Unlike the other two states, this block does not query the tags again. It reuses the
		// arrays filled by the previous click, so the objects it shows are the same ones that were
		// hidden.
		if (btnLinfatico == 1) {
			if (GUI.Button(new Rect(10, 520, 110, 50), "   " + rotulo)) {
				for (var x = 0; x < estados.Length; x++) {
					estados[x].GetComponent<Renderer>().enabled = true;
					estados[x].GetComponent<Renderer>().material = mat;
					// Only nodes and node groups get their colliders back. The vessel loops never
					// touch colliders.
					estados[x].GetComponent<Collider>().enabled = true;
				}
				for (var z = 0; z < estados3.Length; z++) {
					estados3[z].GetComponent<Renderer>().enabled = true;
					estados3[z].GetComponent<Renderer>().material = mat3;
					estados3[z].GetComponent<Collider>().enabled = true;
				}
				for (var y = 0; y < estados2.Length; y++) {
					estados2[y].GetComponent<Renderer>().enabled = true;
					estados2[y].GetComponent<Renderer>().material = mat2;
				}

				btnLinfatico = 2;
			}
		}
		
		if (btnLinfatico == 2) {
			if (GUI.Button(new Rect(10, 520, 110, 50), ":: " + rotulo)) {
				estados = GameObject.FindGameObjectsWithTag("noduloslinfaticos");
				estados2 = GameObject.FindGameObjectsWithTag("vasoslinfaticos");
				estados3 = GameObject.FindGameObjectsWithTag("gruposnodulos");
				for (var x = 0; x < estados.Length; x++) {
					estados[x].GetComponent<Renderer>().material = xray;
					// With colliders disabled, raycasts pass through the x-rayed objects.
					estados[x].GetComponent<Collider>().enabled = false;
				}
				for (var z = 0; z < estados3.Length; z++) {
					estados3[z].GetComponent<Renderer>().material = xray;
					estados3[z].GetComponent<Collider>().enabled = false;
				}
				for (var y = 0; y < estados2.Length; y++)
					estados2[y].GetComponent<Renderer>().material = xray;

				btnLinfatico = 0;
				
			}
		}

		// This runs after the button blocks whether or not a button was clicked, so a request
		// overrides any state change made earlier in the same call.
		if (search == 1) {
				estados = GameObject.FindGameObjectsWithTag("noduloslinfaticos");
				estados2 = GameObject.FindGameObjectsWithTag("vasoslinfaticos");
				estados3 = GameObject.FindGameObjectsWithTag("gruposnodulos");
				for (var x = 0; x < estados.Length; x++)
				{
					estados[x].GetComponent<Renderer>().enabled = true;
					estados[x].GetComponent<Renderer>().material = xray;
					estados[x].GetComponent<Collider>().enabled = false;
				}
				for (var z = 0; z < estados3.Length; z++)
				{
					estados3[z].GetComponent<Renderer>().enabled = true;
					estados3[z].GetComponent<Renderer>().material = xray;
					estados3[z].GetComponent<Collider>().enabled = false;
				}
				for (var y = 0; y < estados2.Length; y++)
				{
					estados2[y].GetComponent<Renderer>().enabled = true;
					estados2[y].GetComponent<Renderer>().material = xray;
				}
				
				// realtag selects the material to restore on the target. For example,
				// "vasoslinfaticos" gives mat2; a tag outside these three leaves the target
				// unchanged.
				if (	searchV2.realtag == "noduloslinfaticos" ) { searchV2.target.GetComponent<Renderer>().material = mat; }
				if (	searchV2.realtag == "vasoslinfaticos" ) { searchV2.target.GetComponent<Renderer>().material = mat2; }
				if (	searchV2.realtag == "gruposnodulos" ) { searchV2.target.GetComponent<Renderer>().material = mat3; }
				
				search = 0;
				// State 0 means the next click hides the whole group.
				btnLinfatico = 0;
		}
		
		
		if (search == 2) {
				estados = GameObject.FindGameObjectsWithTag("noduloslinfaticos");
				estados2 = GameObject.FindGameObjectsWithTag("vasoslinfaticos");
				estados3 = GameObject.FindGameObjectsWithTag("gruposnodulos");
				for (var x = 0; x < estados.Length; x++)
				{
					estados[x].GetComponent<Renderer>().enabled = false;
					estados[x].GetComponent<Collider>().enabled = false;	
				}
				for (var z = 0; z < estados3.Length; z++)
				{
					estados3[z].GetComponent<Renderer>().enabled = false;
					estados3[z].GetComponent<Collider>().enabled = false;	
				}
				for (var y = 0; y < estados2.Length; y++)
					estados2[y].GetComponent<Renderer>().enabled = false;
				
				search = 0;
				// State 1 means the next click restores the normal materials.
				btnLinfatico = 1;
		}
		
    }
}
