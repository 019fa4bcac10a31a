/*
 * Runs a seven-state button that strips three muscle layers, tagged musculo1, musculo2 and
 * musculo3, one step per click. The steps go from outermost to innermost. Each layer is first set
 * to x-ray with its colliders off and is then hidden, stepping btnMuscles from 7 down to 2. At 1,
 * a click starts the Muscles coroutine, which restores all layers with mat over several frames and
 * returns the state to 7. The static aguarde flag makes OnGUI draw a wait message while that
 * coroutine runs. The search flag is handled as in the lymphatic button: 1 shows an x-ray view
 * with the searched target highlighted, and 2 hides all muscles.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class botaoMusculatura : MonoBehaviour
{
	public static int search;
	/// <summary>
	/// Public and static, so other scripts can read or change the current step.
	/// </summary>
	public static int btnMuscles = 7;
	public static int aguarde;
	public GameObject[] estados;
	public Material mat;
	public Material mat2;
	public GameObject[] estados2;
	public GameObject[] estados3;
	public Material xray;
	public string rotulo;
	public string rotulobr;
	public string rotuloen;
	public string rotulosp;
	
	public GUISkin myskin;
	
	/// <summary>
	/// Unity applies serialized inspector values after construction, so these labels are only
	/// defaults. rotulosp gets no default here.
	/// </summary>
	public botaoMusculatura() {
	mat2 = mat;
		rotulobr = "Muscular";
		rotuloen = "Muscle";
	
	}

    public virtual void OnGUI()
    {
		GUI.skin = myskin;

		if (idioma.bx == "br" ) { rotulo = rotulobr; }
		if (idioma.bx == "us" ) { rotulo = rotuloen; }
		if (idioma.bx == "sp" ) { rotulo = rotulosp; }
		
		if (aguarde == 1) {
			// This box is drawn just right of and slightly above the screen centre.
			GUI.TextArea(new Rect(Screen.width * 0.5F + 10, Screen.height * 0.5F - 5, 150, 22),"Aguarde | Wait");
		}
		if (btnMuscles == 7 ) {			
				if (GUI.Button(new Rect(10, 100, 110, 50), ":::::: " + rotulo)) {
				// When botaoPele is in state 3, the click only raises that script's search flag
				// and btnMuscles stays at 7. Muscles are stripped only in the other case.
				if (botaoPele.btnPele == 3) {
					botaoPele.search = 1;
				}
				else {
					
					estados = GameObject.FindGameObjectsWithTag("musculo1");
					estados2 = GameObject.FindGameObjectsWithTag("musculo2");
					estados3 = GameObject.FindGameObjectsWithTag("musculo3");
					for (var x = 0; x < estados.Length; x++)
					{
						estados[x].GetComponent<Renderer>().material = xray;
						estados[x].GetComponent<Collider>().enabled = false;
					}
					btnMuscles = 6;
					}
				}
		}
		if (btnMuscles == 6) 
		{
			if (GUI.Button(new Rect(10, 100, 110, 50), "::::: " + rotulo)) {
					estados = GameObject.FindGameObjectsWithTag("musculo1");
					estados2 = GameObject.FindGameObjectsWithTag("musculo2");
					estados3 = GameObject.FindGameObjectsWithTag("musculo3");
					for (var x = 0; x < estados.Length; x++)
					{
						estados[x].GetComponent<Renderer>().enabled = false;
						btnMuscles = 5;
					}
			}
		}
		if (btnMuscles == 5)
		{
			if (GUI.Button(new Rect(10, 100, 110, 50), ":::: " + rotulo)) {
					estados = GameObject.FindGameObjectsWithTag("musculo1");
					estados2 = GameObject.FindGameObjectsWithTag("musculo2");
					estados3 = GameObject.FindGameObjectsWithTag("musculo3");
					for (var y = 0; y < estados2.Length; y++)
					{
						estados2[y].GetComponent<Renderer>().material = xray;
						estados2[y].GetComponent<Collider>().enabled = false;
					}
					btnMuscles = 4;					
			}
		}
		if (btnMuscles == 4)
		{
			if (GUI.Button(new Rect(10, 100, 110, 50), "::: " + rotulo)) {
					estados = GameObject.FindGameObjectsWithTag("musculo1");
					estados2 = GameObject.FindGameObjectsWithTag("musculo2");
					estados3 = GameObject.FindGameObjectsWithTag("musculo3");
					for (var y = 0; y < estados2.Length; y++)
						estados2[y].GetComponent<Renderer>().enabled = false;
					btnMuscles = 3;				
			}
		}
		if (btnMuscles == 3)
		{
			if (GUI.Button(new Rect(10, 100, 110, 50), ":: " + rotulo)) {
				estados = GameObject.FindGameObjectsWithTag("musculo1");
				estados2 = GameObject.FindGameObjectsWithTag("musculo2");
				estados3 = GameObject.FindGameObjectsWithTag("musculo3");
					for (var z = 0; z < estados3.Length; z++)
					{
						estados3[z].GetComponent<Renderer>().material = xray;
						estados3[z].GetComponent<Collider>().enabled = false;
					}
				btnMuscles = 2;
			}
		}
		if (btnMuscles == 2)
		{
			if (GUI.Button(new Rect(10, 100, 110, 50), " : " + rotulo)) {
			estados = GameObject.FindGameObjectsWithTag("musculo1");
					estados2 = GameObject.FindGameObjectsWithTag("musculo2");
					estados3 = GameObject.FindGameObjectsWithTag("musculo3");
					for (var z = 0; z < estados3.Length; z++)
						estados3[z].GetComponent<Renderer>().enabled = false;
				btnMuscles = 1;
			}
		}
		if (btnMuscles == 1) 
		{
			
			if (GUI.Button(new Rect(10, 100, 110, 50), "   " + rotulo)) {
				// The coroutine is started by name, so this string must stay equal to the method
				// name.
				StartCoroutine ("Muscles");
				}
		}
		
		// Every layer goes to x-ray without collider picking. The searched object then gets mat
		// back if its tag is one of the three muscle tags.
		if (search == 1) {
			
				estados = GameObject.FindGameObjectsWithTag("musculo1");
				estados2 = GameObject.FindGameObjectsWithTag("musculo2");
				estados3 = GameObject.FindGameObjectsWithTag("musculo3");
				for (var x = 0; x < estados.Length; x++)
				{
					estados[x].GetComponent<Renderer>().material = xray;
					estados[x].GetComponent<Collider>().enabled = false;
				}
				for (var y = 0; y < estados2.Length; y++)
				{
					estados2[y].GetComponent<Renderer>().material = xray;
					estados2[y].GetComponent<Collider>().enabled = false;
				}
				for (var z = 0; z < estados3.Length; z++){
					estados3[z].GetComponent<Renderer>().material = xray;
					estados3[z].GetComponent<Collider>().enabled = false;
				}
				if( searchV2.realtag == "musculo1" || searchV2.realtag == "musculo2" || searchV2.realtag == "musculo3" ) { searchV2.target.GetComponent<Renderer>().material = mat; }
				
				search = 0;
				// State 2 means the next click hides musculo3.
				btnMuscles = 2;
		}
		
		if (search == 2) {
				estados = GameObject.FindGameObjectsWithTag("musculo1");
				estados2 = GameObject.FindGameObjectsWithTag("musculo2");
				estados3 = GameObject.FindGameObjectsWithTag("musculo3");
				for (var x = 0; x < estados.Length; x++)
				{
					estados[x].GetComponent<Renderer>().enabled = false;
					estados[x].GetComponent<Collider>().enabled = false;
				}
				for (var y = 0; y < estados2.Length; y++)
				{
					estados2[y].GetComponent<Renderer>().enabled = false;
					estados2[y].GetComponent<Collider>().enabled = false;
				}
				for (var z = 0; z < estados3.Length; z++)
				{
					estados3[z].GetComponent<Renderer>().enabled = false;
					estados3[z].GetComponent<Collider>().enabled = false;
				}
				
				search = 0;
				// State 1 means the next click runs the restoring coroutine.
				btnMuscles = 1;
		}
		
    }
	
	/// <summary>
	/// Rebuilds the layers from the innermost (musculo3) to the outermost (musculo1), re-enabling
	/// renderers, materials and colliders. It yields one frame before and between layers so OnGUI
	/// can draw the wait message while the work is spread across frames.
	/// </summary>
	public virtual IEnumerator Muscles()
	{
		estados = GameObject.FindGameObjectsWithTag("musculo1");
		estados2 = GameObject.FindGameObjectsWithTag("musculo2");
		estados3 = GameObject.FindGameObjectsWithTag("musculo3");
					
				aguarde = 1;
				yield return null;
				for (var z = 0; z < estados3.Length; z++) {
					estados3[z].GetComponent<Renderer>().enabled = true;
					estados3[z].GetComponent<Renderer>().material = mat;
					estados3[z].GetComponent<Collider>().enabled = true;
				}
				yield return null;
				for (var y = 0; y < estados2.Length; y++) {
					estados2[y].GetComponent<Renderer>().enabled = true;
					estados2[y].GetComponent<Renderer>().material = mat;
					estados2[y].GetComponent<Collider>().enabled = true;
				}
				yield return null;
				for (var x = 0; x < estados.Length; x++) {
						estados[x].GetComponent<Renderer>().enabled = true;
						estados[x].GetComponent<Renderer>().material = mat;
						estados[x].GetComponent<Collider>().enabled = true;
						btnMuscles = 7;
				}
				yield return null;
				// The wait flag is cleared one frame after the last layer is restored.
				aguarde = 0;
	}
}
