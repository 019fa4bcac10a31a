/*
 * Cycles three tag groups of scene objects through three display states with one on-screen button:
 * normal materials with colliders, a shared x-ray material without colliders, and deactivated.
 * Awake captures each group's original material from the first object found by tag, and the
 * restore step reapplies it. The private btnReprodutor picks which button is drawn, and the static
 * reprodutor mirrors the state for other classes: 2 normal, 1 x-ray, 0 hidden. The static search,
 * set from outside, asks for a one-shot x-ray pass.
 */
using UnityEngine;

[System.Serializable]
public class botaoReprodutor : MonoBehaviour {
	/// <summary>
	/// Starts at 2, so the first click turns the groups to x-ray.
	/// </summary>
	private int btnReprodutor = 2;
	[System.NonSerialized]
	static public int search;
	public GameObject[] estados;
	public Material mat;
	public GameObject objeto;
	public GameObject[] estados2;
	public Material mat2;
	public GameObject objeto2;
	public GameObject[] estados3;
	public Material mat3;
	public GameObject objeto3;
	public Material xray;
	 public string rotulo;
	public string rotulobr = "Reprodutor";
	public string rotuloen = "Reproductive";
 public string rotulosp;
  [System.NonSerialized]
 static public int reprodutor = 2;
 public GUISkin myskin;

	/// <summary>
	/// FindWithTag returns a single object, so one material per tag stands for the whole group.
	/// </summary>
	void Awake () {
		objeto=GameObject.FindWithTag("testiculos");
		mat=objeto.GetComponent<Renderer>().material;
		objeto2=GameObject.FindWithTag("estranho");
		mat2=objeto2.GetComponent<Renderer>().material;
		objeto3=GameObject.FindWithTag("dutoeferente");
		mat3=objeto3.GetComponent<Renderer>().material;
		estados=GameObject.FindGameObjectsWithTag("testiculos");
		estados2=GameObject.FindGameObjectsWithTag("estranho");
		estados3=GameObject.FindGameObjectsWithTag("dutoeferente");
	}

void OnGUI () {
 GUI.skin = myskin;
	if(idioma.bx=="br") rotulo=rotulobr;
	if(idioma.bx=="us") rotulo=rotuloen;
	if(idioma.bx=="sp") rotulo=rotulosp;
	

	// State 0 deactivates the objects to hide them, and the arrays keep their references so state
	// 1 can bring them back.
	if(btnReprodutor==0)
	if(GUI.Button (new Rect (10,520,110,50)," : "+rotulo)){
	foreach (GameObject x in estados)x.active=false;
	foreach (GameObject x in estados2)x.active=false;
	foreach (GameObject x in estados3)x.active=false;
	reprodutor=0;
	btnReprodutor=1;
	}
	
	
	
	
	// State 1 re-adds a MeshCollider because the x-ray step destroyed the colliders, and it sets
	// botaoUrinario.componente to 1.
	if(btnReprodutor==1)
if (GUI.Button (new Rect (10,520,110,50),"   "+rotulo)){	
foreach (GameObject x in estados){
		x.active=true;
	x.GetComponent<Renderer>().material=mat;
	x.AddComponent<MeshCollider>();
}
		
foreach (GameObject x in estados2){
		x.active=true;
	x.GetComponent<Renderer>().material=mat2;
	x.AddComponent<MeshCollider>();
}

foreach (GameObject x in estados3){
		x.active=true;
	x.GetComponent<Renderer>().material=mat3;
	x.AddComponent<MeshCollider>();
}

		botaoUrinario.componente=1;
		reprodutor=2;
		btnReprodutor=2;
} 

	
	
	
	
	
	// State 2 swaps in the xray material and destroys each collider, so the parts no longer take
	// part in raycasts or clicks.
	if(btnReprodutor==2)
if (GUI.Button (new Rect (10,520,110,50),":: "+rotulo)){	
foreach (GameObject x in estados){
		x.GetComponent<Renderer>().material=xray;		
		Destroy(x.GetComponent<Collider>());
}
		
foreach (GameObject x in estados2){
		x.GetComponent<Renderer>().material=xray;	
		Destroy(x.GetComponent<Collider>());
}

foreach (GameObject x in estados3){
		x.GetComponent<Renderer>().material=xray;	
		Destroy(x.GetComponent<Collider>());
}
reprodutor=1;
btnReprodutor=0;	
} 
	

//Search..................
		if(search==1){
		// Parts hidden by the 0 state are made active first, because FindGameObjectsWithTag skips
		// inactive objects and the arrays are fetched again here.
	foreach (GameObject x in estados)x.active=true;
	foreach (GameObject x in estados2)x.active=true;
	foreach (GameObject x in estados3)x.active=true;
		estados=GameObject.FindGameObjectsWithTag("testiculos");
		estados2=GameObject.FindGameObjectsWithTag("estranho");
		estados3=GameObject.FindGameObjectsWithTag("dutoeferente");		


		
foreach (GameObject x in estados){
		x.GetComponent<Renderer>().material=xray;
	Destroy(x.GetComponent<Collider>());
}
		
foreach (GameObject x in estados2){
		x.GetComponent<Renderer>().material=xray;
		Destroy(x.GetComponent<Collider>());
}

foreach (GameObject x in estados3){
		x.GetComponent<Renderer>().material=xray;
		Destroy(x.GetComponent<Collider>());
}
	
	
		// Only the group matching searchV2.realtag gets its original material back, and only on
		// searchV2.target; btnReprodutor 0 makes the next click hide everything.
		if(searchV2.realtag=="testiculos")searchV2.target.GetComponent<Renderer>().material=mat;	
		if(searchV2.realtag=="estranho")searchV2.target.GetComponent<Renderer>().material=mat2;	
		if(searchV2.realtag=="dutoeferente")searchV2.target.GetComponent<Renderer>().material=mat3;
			search=0;
			btnReprodutor=0;
		}
		
		
		
		//Search to Habilitar..................
		if(search==2){
		

		
	// search 2 gives the same x-ray pass without highlighting a target and leaves btnReprodutor at
	// 1, so the next click restores the normal view.
	foreach (GameObject x in estados)x.active=true;
	foreach (GameObject x in estados2)x.active=true;
	foreach (GameObject x in estados3)x.active=true;
	estados=GameObject.FindGameObjectsWithTag("testiculos");
		estados2=GameObject.FindGameObjectsWithTag("estranho");
		estados3=GameObject.FindGameObjectsWithTag("dutoeferente");	
		
foreach (GameObject x in estados){
		x.GetComponent<Renderer>().material=xray;
	Destroy(x.GetComponent<Collider>());
}
		
foreach (GameObject x in estados2){
		x.GetComponent<Renderer>().material=xray;
		Destroy(x.GetComponent<Collider>());
}

foreach (GameObject x in estados3){
		x.GetComponent<Renderer>().material=xray;
		Destroy(x.GetComponent<Collider>());
}
			search=0;
			btnReprodutor=1;
		}
}


}
