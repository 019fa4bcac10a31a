/*
 * Drives one on-screen button that steps eight tagged groups of scene objects (testiculos, rins,
 * dutoeferente, penis, bexiga, ureter, vagina, prostata) through a four-state cycle. In state 3 a
 * press turns testiculos, rins, penis and prostata to the xray material; in state 2 it turns the
 * remaining four to xray; in state 0 it hides all eight; in state 1 it shows them again with their
 * cached materials and colliders. OnGUI takes the label language from idioma.bx and also handles
 * the static search flag, which jumps straight to an xray or hidden view. Main caches one material
 * per tag, and the restore paths depend on those values.
 */
using UnityEngine;

[System.Serializable]
public class botaoGenitalUrinario:  MonoBehaviour {
	/// <summary>
	/// Current cycle state, starting at 3. Presses move it from 3 to 2, 2 to 0, 0 to 1 and 1 back
	/// to 3. The search handlers below force it to 0 or 1.
	/// </summary>
	private int btnGenitalUrinario= 3; 
/// <summary>
/// Static request flag checked on every OnGUI call. A value of 1 shows all groups as xray with the
/// searched object restored, 2 hides all groups, and any other value does nothing. It is reset to 0
/// after handling, so each request acts once.
/// </summary>
static public int search;
			/// <summary>
			/// Each estados array holds the result of the last FindGameObjectsWithTag query for its
			/// tag. Later steps loop over these arrays without querying again, so they contain
			/// whatever the last branch that filled them found.
			/// </summary>
			public GameObject[] estados;
			public Material mat;
			/// <summary>
			/// Main fills each objeto and mat pair: objeto is the first object found with the tag,
			/// and mat is its renderer's material, which the restore steps put back on every object
			/// of that tag.
			/// </summary>
			public GameObject objeto;
			
			public GameObject[] estados2;
			public Material mat2;
			public GameObject objeto2;
			
			public GameObject[] estados3;
			public Material mat3;
			public GameObject objeto3;
			
			public GameObject[] estados4;
			public Material mat4;
			public GameObject objeto4;
			
			public GameObject[] estados5;
			public Material mat5;
			public GameObject objeto5;
			
			public GameObject[] estados6;
			public Material mat6;
			public GameObject objeto6;
			
			public GameObject[] estados7;
			public Material mat7;
			public GameObject objeto7;
			
			public GameObject[] estados8;
			public Material mat8;
			public GameObject objeto8;
			
/// <summary>
/// One shared material applied to every group in the xray steps and in the search == 1 path.
/// </summary>
public Material xray;

			/// <summary>
			/// Button label, copied on each call from rotulobr, rotuloen or rotulosp according to
			/// the language code. For any other code it keeps its last value.
			/// </summary>
			public string rotulo;
			public string rotulobr = "Reprodutor";
			public string rotuloen = "Reproductive";
			public string rotulosp;
		
			
	public GUISkin myskin;

	

	/// <summary>
	/// OnGUI can run several times per frame, but each branch changes btnGenitalUrinario, so one
	/// press advances the cycle by exactly one state.
	/// </summary>
	void OnGUI(){
		


		GUI.skin = myskin;
		
		
		if(idioma.bx == "br"){ rotulo = rotulobr; }
		if(idioma.bx == "us"){ rotulo = rotuloen; }
		if(idioma.bx == "sp"){ rotulo = rotulosp; }


    	// The state checks are separate ifs in the order 0, 1, 3, 2, not else-if. After a press
    	// moves 0 to 1 or 3 to 2, the block for the new state still runs in the same OnGUI call
    	// and draws its button. The prefix before rotulo differs per state.
    	if(btnGenitalUrinario == 0){
	    		if(GUI.Button(new Rect((10), (460), (110), (50)), " : " + rotulo)){
				// Re-queries all eight tags so the arrays hold every current object before hiding.
				// This full set is what the state 1 restore walks on the next press.
				estados = GameObject.FindGameObjectsWithTag("testiculos");
							estados2 = GameObject.FindGameObjectsWithTag("rins");
							estados3 = GameObject.FindGameObjectsWithTag("dutoeferente");
							estados4 = GameObject.FindGameObjectsWithTag("penis");
				
							estados5 = GameObject.FindGameObjectsWithTag("bexiga");
							estados6 = GameObject.FindGameObjectsWithTag("ureter");
							
							
							estados7 = GameObject.FindGameObjectsWithTag("vagina");
							estados8 = GameObject.FindGameObjectsWithTag("prostata");
							
							// Only renderers are switched off, and colliders stay as they were,
							// which after states 3 and 2 means disabled. Hiding through
							// Renderer.enabled keeps the objects active, so
							// FindGameObjectsWithTag, which returns only active objects, still
							// finds them later.
							foreach(GameObject valor in estados){valor.GetComponent<Renderer>().enabled = false;}
							foreach(GameObject valor in estados2){valor.GetComponent<Renderer>().enabled = false;}
							foreach(GameObject valor in estados3){valor.GetComponent<Renderer>().enabled = false;}
							foreach(GameObject valor in estados4){valor.GetComponent<Renderer>().enabled = false;}
							foreach(GameObject valor in estados5){valor.GetComponent<Renderer>().enabled = false;}
							foreach(GameObject valor in estados6){valor.GetComponent<Renderer>().enabled = false;}
							foreach(GameObject valor in estados7){valor.GetComponent<Renderer>().enabled = false;}
							foreach(GameObject valor in estados8){valor.GetComponent<Renderer>().enabled = false;}  
	
			
				btnGenitalUrinario = 1;
			}
}
	// The restore step makes no queries. It walks the arrays as last filled, normally by state 0
	// or a search == 2 request, re-enabling each renderer and collider and putting back the
	// per-tag material cached by Main. Every object must have both a Renderer and a Collider, or
	// GetComponent returns null and the loop throws.
	if(btnGenitalUrinario  == 1){
	    		if(GUI.Button(new Rect((10), (460), (110), (50)),  "   " + rotulo)){
				
						
							foreach(GameObject valor in estados){valor.GetComponent<Renderer>().enabled = true;
																 valor.GetComponent<Renderer>().material = mat;
																 valor.GetComponent<Collider>().enabled = true;
															    }
							foreach(GameObject valor in estados2){valor.GetComponent<Renderer>().enabled = true;
																  valor.GetComponent<Renderer>().material = mat2;
																  valor.GetComponent<Collider>().enabled = true;}
							foreach(GameObject valor in estados3){valor.GetComponent<Renderer>().enabled = true;
					                                              valor.GetComponent<Renderer>().material = mat3;
					                                              valor.GetComponent<Collider>().enabled = true;}
							foreach(GameObject valor in estados4){valor.GetComponent<Renderer>().enabled = true;
					                                              valor.GetComponent<Renderer>().material = mat4;
					                                              valor.GetComponent<Collider>().enabled = true;}
							foreach(GameObject valor in estados5){valor.GetComponent<Renderer>().enabled = true;
																  valor.GetComponent<Renderer>().material = mat5;
																  valor.GetComponent<Collider>().enabled = true;}
							foreach(GameObject valor in estados6){valor.GetComponent<Renderer>().enabled = true;
																  valor.GetComponent<Renderer>().material = mat6;
																  valor.GetComponent<Collider>().enabled = true;}
							foreach(GameObject valor in estados7){valor.GetComponent<Renderer>().enabled = true;
					                                              valor.GetComponent<Renderer>().material = mat7;
					                                              valor.GetComponent<Collider>().enabled = true;}
							foreach(GameObject valor in estados8){valor.GetComponent<Renderer>().enabled = true;
					                                              valor.GetComponent<Renderer>().material = mat8;
					                                              valor.GetComponent<Collider>().enabled = true;}
							
			
				// Returns to 3, closing the cycle.
				btnGenitalUrinario = 3;
			}
}
		// First xray step. Only testiculos, rins, penis and prostata are re-queried and set to
		// xray with colliders off; the other four tags keep their normal look until the state 2
		// press.
		if(btnGenitalUrinario == 3){
			
			if(GUI.Button(new Rect((10), (460), (110), (50)), "::: " + rotulo)){

				estados4 = GameObject.FindGameObjectsWithTag("penis");
				estados2 = GameObject.FindGameObjectsWithTag("rins");
				estados = GameObject.FindGameObjectsWithTag("testiculos");
				estados8 = GameObject.FindGameObjectsWithTag("prostata");
							      
							
							
							
							// Renderers are left untouched, so these objects stay visible as they
							// were after the restore.
							foreach(GameObject valor in estados4){valor.GetComponent<Renderer>().material = xray;
																  valor.GetComponent<Collider>().enabled = false;}
							foreach(GameObject valor in estados2){valor.GetComponent<Renderer>().material = xray;
																  valor.GetComponent<Collider>().enabled = false;}
							foreach(GameObject valor in estados){valor.GetComponent<Renderer>().material = xray;
					                                              valor.GetComponent<Collider>().enabled = false;}
							foreach(GameObject valor in estados8){valor.GetComponent<Renderer>().material = xray;
					                                              valor.GetComponent<Collider>().enabled = false;}
										
							
				btnGenitalUrinario = 2;
}

}

		// Second xray step. It queries dutoeferente, bexiga, ureter and vagina, and after states 3
		// and 2 all eight tags show xray with colliders off.
		if(btnGenitalUrinario == 2){
			
			if(GUI.Button(new Rect((10), (460), (110), (50)), ":: " + rotulo)){

				
							estados3 = GameObject.FindGameObjectsWithTag("dutoeferente");
							estados5 = GameObject.FindGameObjectsWithTag("bexiga");
							estados6 = GameObject.FindGameObjectsWithTag("ureter");
							
							
							estados7 = GameObject.FindGameObjectsWithTag("vagina");
							
							
							foreach(GameObject valor in estados7){valor.GetComponent<Renderer>().material = xray;
					                                              valor.GetComponent<Collider>().enabled = false;}
							// Rins is not queried in this step; this loop reuses estados2 from its
							// last query and applies xray to it again.
							foreach(GameObject valor in estados2){valor.GetComponent<Renderer>().material = xray;
																  valor.GetComponent<Collider>().enabled = false;}
							foreach(GameObject valor in estados3){valor.GetComponent<Renderer>().material = xray;
					                                              valor.GetComponent<Collider>().enabled = false;}
							foreach(GameObject valor in estados5){valor.GetComponent<Renderer>().material = xray;
	                                                              valor.GetComponent<Collider>().enabled = false;}
							foreach(GameObject valor in estados6){valor.GetComponent<Renderer>().material = xray;
					                                              valor.GetComponent<Collider>().enabled = false;}
							
												
				// The next press hides every group.
				btnGenitalUrinario = 0;
}

}






	// Puts all eight groups into xray, visible and without colliders, then restores the normal
	// material on the single object held by searchV2.target, chosen by searchV2.realtag. For
	// example, realtag "bexiga" gives that target mat5 while every other bexiga object stays xray.
	if(search == 1){
			
				estados = GameObject.FindGameObjectsWithTag("testiculos");
							estados2 = GameObject.FindGameObjectsWithTag("rins");
							estados3 = GameObject.FindGameObjectsWithTag("dutoeferente");
							estados4 = GameObject.FindGameObjectsWithTag("penis");
				
							estados5 = GameObject.FindGameObjectsWithTag("bexiga");
							estados6 = GameObject.FindGameObjectsWithTag("ureter");
							
							
							estados7 = GameObject.FindGameObjectsWithTag("vagina");
							estados8 = GameObject.FindGameObjectsWithTag("prostata");
							
							// Renderers are enabled here too, because the groups may have been
							// hidden by state 0 or by a search == 2 request.
							foreach(GameObject valor in estados){valor.GetComponent<Renderer>().material = xray;
					                                              valor.GetComponent<Renderer>().enabled = true;
					                                              valor.GetComponent<Collider>().enabled = false;}
							foreach(GameObject valor in estados2){valor.GetComponent<Renderer>().material = xray;
					                                              valor.GetComponent<Renderer>().enabled = true;
					                                              valor.GetComponent<Collider>().enabled = false;}
							foreach(GameObject valor in estados3){valor.GetComponent<Renderer>().material = xray;
					                                              valor.GetComponent<Renderer>().enabled = true;
					                                              valor.GetComponent<Collider>().enabled = false;}
							foreach(GameObject valor in estados4){valor.GetComponent<Renderer>().material = xray;
					                                              valor.GetComponent<Renderer>().enabled = true;
					                                              valor.GetComponent<Collider>().enabled = false;}
							foreach(GameObject valor in estados5){valor.GetComponent<Renderer>().material = xray;
					                                              valor.GetComponent<Renderer>().enabled = true;
					                                              valor.GetComponent<Collider>().enabled = false;}
							foreach(GameObject valor in estados6){valor.GetComponent<Renderer>().material = xray;
					                                              valor.GetComponent<Renderer>().enabled = true;
					                                              valor.GetComponent<Collider>().enabled = false;}
							foreach(GameObject valor in estados7){valor.GetComponent<Renderer>().material = xray;
					                                              valor.GetComponent<Renderer>().enabled = true;
					                                              valor.GetComponent<Collider>().enabled = false;}
							foreach(GameObject valor in estados8){valor.GetComponent<Renderer>().material = xray;
					                                              valor.GetComponent<Renderer>().enabled = true;
					                                              valor.GetComponent<Collider>().enabled = false;}
			
			// If realtag matches none of the eight tags, the target keeps xray like the rest.
			if(searchV2.realtag == "testiculos"){searchV2.target.GetComponent<Renderer>().material = mat;}
			if(searchV2.realtag == "rins"){searchV2.target.GetComponent<Renderer>().material = mat2;}
			if(searchV2.realtag == "dutoeferente"){searchV2.target.GetComponent<Renderer>().material = mat3;}
			if(searchV2.realtag == "penis"){searchV2.target.GetComponent<Renderer>().material = mat4;}
			
			if(searchV2.realtag == "bexiga"){searchV2.target.GetComponent<Renderer>().material = mat5;}
			if(searchV2.realtag == "ureter"){searchV2.target.GetComponent<Renderer>().material = mat6;}
			if(searchV2.realtag == "vagina"){searchV2.target.GetComponent<Renderer>().material = mat7;}
			if(searchV2.realtag == "prostata"){searchV2.target.GetComponent<Renderer>().material = mat8;}
			
					// With state 0 set, the next button press hides all groups.
					search = 0;
					btnGenitalUrinario = 0; 
						}	

		// Hides all eight groups and disables their colliders, refilling every array so the state
		// 1 restore that follows covers every object.
		if(search == 2){
			
			estados = GameObject.FindGameObjectsWithTag("testiculos");
						estados2 = GameObject.FindGameObjectsWithTag("rins");
						estados3 = GameObject.FindGameObjectsWithTag("dutoeferente");
						estados4 = GameObject.FindGameObjectsWithTag("penis");
			
						estados5 = GameObject.FindGameObjectsWithTag("bexiga");
						estados6 = GameObject.FindGameObjectsWithTag("ureter");
						
						
						estados7 = GameObject.FindGameObjectsWithTag("vagina");
						estados8 = GameObject.FindGameObjectsWithTag("prostata");
						
						foreach(GameObject valor in estados){valor.GetComponent<Renderer>().enabled = false;
							                                 valor.GetComponent<Collider>().enabled = false;}
						foreach(GameObject valor in estados2){valor.GetComponent<Renderer>().enabled = false;
							                                  valor.GetComponent<Collider>().enabled = false;}
						foreach(GameObject valor in estados3){valor.GetComponent<Renderer>().enabled = false;
					                                              valor.GetComponent<Collider>().enabled = false;}
						foreach(GameObject valor in estados4){valor.GetComponent<Renderer>().enabled = false;
					                                              valor.GetComponent<Collider>().enabled = false;}
						foreach(GameObject valor in estados5){valor.GetComponent<Renderer>().enabled = false;
	                                                              valor.GetComponent<Collider>().enabled = false;}
						foreach(GameObject valor in estados6){valor.GetComponent<Renderer>().enabled = false;
					                                              valor.GetComponent<Collider>().enabled = false;}
						foreach(GameObject valor in estados7){valor.GetComponent<Renderer>().enabled = false;
					                                              valor.GetComponent<Collider>().enabled = false;}
						foreach(GameObject valor in estados8){valor.GetComponent<Renderer>().enabled = false;
					                                              valor.GetComponent<Collider>().enabled = false;}  
				
				


			
					search = 0;
					// State 1 makes the next press bring every group back with its material and
					// collider.
					btnGenitalUrinario = 1; 
						}	



	}



		/// <summary>
		/// Main must run before any restore step, because mat through mat8 are only set here. Each
		/// tag needs at least one active object with a Renderer, since FindWithTag returns null
		/// when none exists and the following line would throw.
		/// </summary>
		void Main () {
			objeto = GameObject.FindWithTag("testiculos");
		mat = objeto.GetComponent<Renderer>().material;


		objeto2 = GameObject.FindWithTag("rins");
		mat2 = objeto2.GetComponent<Renderer>().material;

		objeto3 = GameObject.FindWithTag("dutoeferente");
		mat3 = objeto3.GetComponent<Renderer>().material;


		objeto4 = GameObject.FindWithTag("penis");
		mat4 = objeto4.GetComponent<Renderer>().material;



		objeto5 = GameObject.FindWithTag("bexiga");
		mat5 = objeto5.GetComponent<Renderer>().material;


		objeto6 = GameObject.FindWithTag("ureter");
		mat6 = objeto6.GetComponent<Renderer>().material;


		objeto7 = GameObject.FindWithTag("vagina");
		mat7 = objeto7.GetComponent<Renderer>().material;

		objeto8 = GameObject.FindWithTag("prostata");
		mat8 = objeto8.GetComponent<Renderer>().material;

}





}
