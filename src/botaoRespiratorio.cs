/*
 * Cycles five tag groups of scene objects through four display states with one on-screen button,
 * tracked by the private btnRespiratorio: all normal, then the pulmao and laringe2 groups in
 * x-ray, then every group in x-ray, then every renderer hidden. Parts are hidden by disabling
 * renderers and colliders rather than deactivating objects, so FindGameObjectsWithTag keeps
 * finding them, and most states refetch the arrays on every GUI pass. Awake captures one original
 * material per tag from the first object found. The static search, set from outside, forces a
 * one-shot x-ray or hide pass.
 */
using UnityEngine;

[System.Serializable]
public class botaoRespiratorio : MonoBehaviour {
	/// <summary>
	/// Starts at 3, the all-normal state, whose button puts the pulmao and laringe2 groups into
	/// x-ray.
	/// </summary>
	private int btnRespiratorio = 3;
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
	public GameObject[] estados4;
	public GameObject[] estados5;
	public Material mat5;
	public GameObject objeto5;
	public Material xray;
	 public string rotulo;
	public string rotulobr = "Respiratório";
	public string rotuloen = "Respiratory";
	 public string rotulosp;
	public GUISkin myskin;

	void Awake () {
		objeto=GameObject.FindWithTag("pulmao");
		mat=objeto.GetComponent<Renderer>().material;
		objeto2=GameObject.FindWithTag("traqueia");
		mat2=objeto2.GetComponent<Renderer>().material;
		objeto3=GameObject.FindWithTag("laringe");
		mat3=objeto3.GetComponent<Renderer>().material;
		objeto5=GameObject.FindWithTag("diafragma");
		mat5=objeto5.GetComponent<Renderer>().material;
	}

void OnGUI () {
	GUI.skin = myskin;
	// rotulosp has no default, so the "sp" label is whatever the inspector holds; unmatched
	// languages keep the previous label.
	if(idioma.bx=="br") rotulo=rotulobr;
	if(idioma.bx=="us") rotulo=rotuloen;
	if(idioma.bx=="sp") rotulo=rotulosp;
	

	// State 0 refetches all five groups on every pass and only switches renderers off, because
	// both paths into this state, state 2 and search 1, have already disabled every collider.
	if(btnRespiratorio==0){
		estados=GameObject.FindGameObjectsWithTag("pulmao");
		estados2=GameObject.FindGameObjectsWithTag("traqueia");
		estados3=GameObject.FindGameObjectsWithTag("laringe");
		estados4=GameObject.FindGameObjectsWithTag("laringe2");
		estados5=GameObject.FindGameObjectsWithTag("diafragma");
	if(GUI.Button (new Rect (10,220,110,50)," : "+rotulo)){
	foreach (GameObject x in estados)x.GetComponent<Renderer>().enabled=false;
	foreach (GameObject x in estados2)x.GetComponent<Renderer>().enabled=false;
	foreach (GameObject x in estados3)x.GetComponent<Renderer>().enabled=false;
	foreach (GameObject x in estados4)x.GetComponent<Renderer>().enabled=false;
	foreach (GameObject x in estados5)x.GetComponent<Renderer>().enabled=false;
	btnRespiratorio=1;
	}
	}
	
	
	
	
	// State 1 does not refetch, so it acts on the arrays filled the last time state 0 or search 2
	// ran; it re-enables renderers and colliders, restores each group's material and returns to
	// state 3.
	if(btnRespiratorio==1)
if (GUI.Button (new Rect (10,220,110,50),"   "+rotulo)){	
foreach (GameObject x in estados){
		x.GetComponent<Renderer>().enabled=true;
x.GetComponent<Renderer>().material=mat;
x.GetComponent<Collider>().enabled=true;
}
		
foreach (GameObject x in estados2){
	x.GetComponent<Renderer>().enabled=true;
	x.GetComponent<Renderer>().material=mat2;
	x.GetComponent<Collider>().enabled=true;
}

foreach (GameObject x in estados3){
	x.GetComponent<Renderer>().enabled=true;
	x.GetComponent<Renderer>().material=mat3;
	x.GetComponent<Collider>().enabled=true;
}

foreach (GameObject x in estados4){
	x.GetComponent<Renderer>().enabled=true;
	// laringe2 objects get the laringe material, mat3, because Awake captures nothing for that
	// tag.
	x.GetComponent<Renderer>().material=mat3;
	x.GetComponent<Collider>().enabled=true;
}
foreach (GameObject x in estados5){
		x.GetComponent<Renderer>().enabled=true;
		x.GetComponent<Renderer>().material=mat5;
		x.GetComponent<Collider>().enabled=true;
}
	btnRespiratorio=3;
} 

	
	
	
	
	
	// State 2 leaves pulmao and laringe2 alone, since state 3 already turned them to x-ray, and
	// converts the laringe, traqueia and diafragma groups.
	if(btnRespiratorio==2){
		estados=GameObject.FindGameObjectsWithTag("pulmao");
		estados2=GameObject.FindGameObjectsWithTag("traqueia");
		estados3=GameObject.FindGameObjectsWithTag("laringe");
		estados5=GameObject.FindGameObjectsWithTag("diafragma");
	if(GUI.Button (new Rect (10,220,110,50),":: "+rotulo)){	
foreach (GameObject x in estados3){
		x.GetComponent<Renderer>().material=xray;		
	x.GetComponent<Collider>().enabled=false;
	}
		
foreach (GameObject x in estados2){
		x.GetComponent<Renderer>().material=xray;	
	x.GetComponent<Collider>().enabled=false;
	
}


foreach (GameObject x in estados5){
		x.GetComponent<Renderer>().material=xray;
	x.GetComponent<Collider>().enabled=false;
}



btnRespiratorio=0;
} 
}


// State 3 converts only the pulmao and laringe2 groups to x-ray with their colliders disabled.
if(btnRespiratorio==3){
	estados=GameObject.FindGameObjectsWithTag("pulmao");
	estados4=GameObject.FindGameObjectsWithTag("laringe2");
	if(GUI.Button (new Rect (10,220,110,50),"::: "+rotulo)){	
foreach (GameObject x in estados){
		x.GetComponent<Renderer>().material=xray;		
x.GetComponent<Collider>().enabled=false;
}
foreach (GameObject x in estados4){
	x.GetComponent<Renderer>().material=xray;
	x.GetComponent<Collider>().enabled=false;
	}
	
btnRespiratorio=2;	
} 
}


//Search..................
		if(search==1){
		// search 1 shows every group in x-ray with renderers on and colliders off, whatever state
		// it interrupts.
		estados=GameObject.FindGameObjectsWithTag("pulmao");
		estados2=GameObject.FindGameObjectsWithTag("traqueia");
		estados3=GameObject.FindGameObjectsWithTag("laringe");
		estados4=GameObject.FindGameObjectsWithTag("laringe2");
		estados5=GameObject.FindGameObjectsWithTag("diafragma");		


		
foreach (GameObject x in estados){
		x.GetComponent<Renderer>().enabled=true;
		x.GetComponent<Renderer>().material=xray;
	x.GetComponent<Collider>().enabled=false;
}
		
foreach (GameObject x in estados2){
		x.GetComponent<Renderer>().enabled=true;
		x.GetComponent<Renderer>().material=xray;
		x.GetComponent<Collider>().enabled=false;
}

foreach (GameObject x in estados3){
		x.GetComponent<Renderer>().enabled=true;
		x.GetComponent<Renderer>().material=xray;
		x.GetComponent<Collider>().enabled=false;
}

foreach (GameObject x in estados4){
		x.GetComponent<Renderer>().enabled=true;
		x.GetComponent<Renderer>().material=xray;
		x.GetComponent<Collider>().enabled=false;
}
foreach (GameObject x in estados5){
		x.GetComponent<Renderer>().enabled=true;
		x.GetComponent<Renderer>().material=xray;
	x.GetComponent<Collider>().enabled=false;
}
	
	
		// Afterwards only searchV2.target gets its group's original material back, for example a
		// realtag of laringe2 gives it mat3; state 0 means the next click hides everything.
		if(searchV2.realtag=="pulmao")searchV2.target.GetComponent<Renderer>().material=mat;	
		if(searchV2.realtag=="traqueia")searchV2.target.GetComponent<Renderer>().material=mat2;	
		if(searchV2.realtag=="laringe")searchV2.target.GetComponent<Renderer>().material=mat3;
		if(searchV2.realtag=="laringe2")searchV2.target.GetComponent<Renderer>().material=mat3;
		if(searchV2.realtag=="diafragma")searchV2.target.GetComponent<Renderer>().material=mat5;	
		search=0;
		btnRespiratorio=0;
		}
		
		
		
		if(search==2){
		

		// search 2 hides every group, renderers and colliders, and sets state 1 so the next click
		// restores the normal view.
		estados=GameObject.FindGameObjectsWithTag("pulmao");
		estados2=GameObject.FindGameObjectsWithTag("traqueia");
		estados3=GameObject.FindGameObjectsWithTag("laringe");
		estados4=GameObject.FindGameObjectsWithTag("laringe2");
		estados5=GameObject.FindGameObjectsWithTag("diafragma");		
		
		
foreach (GameObject x in estados){
		x.GetComponent<Renderer>().enabled=false;
x.GetComponent<Collider>().enabled=false;
}
		
foreach (GameObject x in estados2){
		x.GetComponent<Renderer>().enabled=false;
		x.GetComponent<Collider>().enabled=false;
}

foreach (GameObject x in estados3){
		x.GetComponent<Renderer>().enabled=false;
		x.GetComponent<Collider>().enabled=false;
}

foreach (GameObject x in estados4){
		x.GetComponent<Renderer>().enabled=false;
		x.GetComponent<Collider>().enabled=false;
}
foreach (GameObject x in estados5){
		x.GetComponent<Renderer>().enabled=false;
	x.GetComponent<Collider>().enabled=false;
}
			search=0;
			btnRespiratorio=1;
		}
}
}
