/*
 * Drives one on-screen button that cycles the meshes tagged "cerebro", "cerebro2", "cerebelo",
 * "olho" and "nervo" through x-ray, hidden and restored looks. Each press runs one step chosen by
 * btnNervoso: 3 x-rays "cerebro", 2 x-rays the other four groups, 0 hides all five, and 1 shows
 * them again with their saved materials, so the order is 3, 2, 0, 1, 3. The static search flag
 * lets other code force a step: 1 x-rays everything except searchV2.target, and 2 hides
 * everything. Main must fill mat to mat4 before any restore step runs.
 */
using UnityEngine;

public class botaoNervoso : MonoBehaviour
{
  /// <summary>
  /// Step of the button cycle. Starting at 3 makes the first press x-ray only "cerebro". The steps
  /// are separate if blocks rather than else-if, so a state set by a click is tested again by any
  /// later block in the same OnGUI pass.
  /// </summary>
  private int btnNervoso = 3;
  /// <summary>
  /// Public static request flag that OnGUI consumes. 1 means x-ray all groups and restore
  /// searchV2.target, 2 means hide all groups, and any other value does nothing. Both branches
  /// reset it to 0, so each request runs once.
  /// </summary>
  public static int search;
  /// <summary>
  /// Objects tagged "cerebro", refound by FindGameObjectsWithTag in the steps that change them.
  /// estados1 to estados4 follow the same pattern for the other four tags.
  /// </summary>
  public GameObject[] estados;
  /// <summary>
  /// Material put back on every "cerebro" object on restore, captured in Main. mat1 to mat4 pair
  /// with estados1 to estados4 in the same way.
  /// </summary>
  public Material mat;
  public GameObject objeto;

  public GameObject[] estados1;    
  public Material mat1;
  public GameObject objeto1;

  public GameObject[] estados2;
  public Material mat2;
  public GameObject objeto2;

  public GameObject[] estados3;
  public Material mat3;
  public GameObject objeto3;

  public GameObject[] estados4;
  public Material mat4;
  public GameObject objeto4;

  /// <summary>
  /// Material shared by every group in the x-ray steps and in search 1. Nothing in this class
  /// assigns it, so it must already be set on the component before an x-ray step runs.
  /// </summary>
  public Material xray;


  /// <summary>
  /// Text shown after the state prefix. Each pass picks it from rotulobr, rotuloen or rotulosp by
  /// idioma.bx, and any other code leaves it unchanged.
  /// </summary>
  public string rotulo;
  public string rotulobr = "Nervoso";
  public string rotuloen = "Nervous";
  public string rotulosp;

  public GUISkin myskin;

  public void OnGUI()
  {
 	 GUI.skin = myskin;

 	  if(idioma.bx == "br"){rotulo = rotulobr;}
 	  if(idioma.bx == "us"){rotulo = rotuloen;}
 	  if(idioma.bx == "sp"){rotulo = rotulosp;}
 	   
 	 // Step 0 refinds all five groups and turns off only their renderers. Colliders keep their
 	 // state, so the ones switched off by the x-ray steps stay off.
 	 if(btnNervoso == 0)
 	{
 	  		if (GUI.Button(new Rect(10, 340, 110, 50), " : " + rotulo))
 		{
              estados = GameObject.FindGameObjectsWithTag("cerebro");
              estados1 = GameObject.FindGameObjectsWithTag("cerebro2");
              estados2 = GameObject.FindGameObjectsWithTag("cerebelo");
              estados3 = GameObject.FindGameObjectsWithTag("olho");
              estados4 = GameObject.FindGameObjectsWithTag("nervo");
              
              foreach (GameObject g in estados)
              {g.GetComponent<Renderer>().enabled = false;
              }   
              
              foreach (GameObject g in estados1)
              {g.GetComponent<Renderer>().enabled = false;
              }   
              
              foreach (GameObject g in estados2)
              {g.GetComponent<Renderer>().enabled = false;
              }   
              
              foreach (GameObject g in estados3)
              {g.GetComponent<Renderer>().enabled = false;
              }   
              
              foreach (GameObject g in estados4)
              {g.GetComponent<Renderer>().enabled = false;
              }   
              
              
             btnNervoso = 1 ;
       	      
 		}    
 		
 		}
 		// Step 1 reuses the arrays from the last search instead of searching again. Each object is
 		// shown, given its group's saved material and has its collider turned back on, which
 		// closes the cycle at 3.
 		if(btnNervoso == 1)
 		{
             if (GUI.Button(new Rect(10, 340, 110, 50), "   " + rotulo ))
             {
               foreach (GameObject g in estados)
               {
                     g.GetComponent<Renderer>().enabled = true;
                     g.GetComponent<Renderer>().material = mat;
                     g.GetComponent<Collider>().enabled = true;
                  
               }
               
                 foreach (GameObject g in estados1)
               {
                     g.GetComponent<Renderer>().enabled = true;
                     g.GetComponent<Renderer>().material = mat1;
                     g.GetComponent<Collider>().enabled = true;
                  
               }
               
                foreach (GameObject g in estados2)
               {
                     g.GetComponent<Renderer>().enabled = true;
                     g.GetComponent<Renderer>().material = mat2;
                     g.GetComponent<Collider>().enabled = true;
                  
               }
               
                foreach (GameObject g in estados3)
               {
                     g.GetComponent<Renderer>().enabled = true;
                     g.GetComponent<Renderer>().material = mat3;
                     g.GetComponent<Collider>().enabled = true;
                  
               }

                foreach (GameObject g in estados4)
               {
                     g.GetComponent<Renderer>().enabled = true;
                     g.GetComponent<Renderer>().material = mat4;
                     g.GetComponent<Collider>().enabled = true;
                  
               }
               
               btnNervoso = 3;
               
             }  
 		}
       // Step 3 x-rays only "cerebro" and turns off its colliders, leaving the other four groups
       // solid until the next press.
       if(btnNervoso == 3)
 		{
 	  		if (GUI.Button(new Rect(10, 340, 110, 50), "::: " + rotulo))
 		  {
             estados = GameObject.FindGameObjectsWithTag("cerebro");
              
              foreach (GameObject g in estados)
              {
                  g.GetComponent<Renderer>().material = xray;
                  g.GetComponent<Collider>().enabled = false;
              }   
              
              
             btnNervoso = 2 ;
       	      
 		}    
 		
 		}
 		// Step 2 x-rays the remaining four groups, so after steps 3 and 2 the whole set is in
 		// x-ray and the next press hides it.
 		if(btnNervoso == 2)
 		{
             if (GUI.Button(new Rect(10, 340, 110, 50), ":: " + rotulo))
             {
             

                 estados1 = GameObject.FindGameObjectsWithTag("cerebro2");
              estados2 = GameObject.FindGameObjectsWithTag("cerebelo");
              estados3 = GameObject.FindGameObjectsWithTag("olho");
              estados4 = GameObject.FindGameObjectsWithTag("nervo");

                 foreach (GameObject g in estados1)
              {
                   g.GetComponent<Renderer>().material = xray;
                  g.GetComponent<Collider>().enabled = false;
              }   
              
               foreach (GameObject g in estados2)
              {
                 g.GetComponent<Renderer>().material = xray;
                  g.GetComponent<Collider>().enabled = false;
              }   
              
              foreach (GameObject g in estados3)
              {
                  g.GetComponent<Renderer>().material = xray;
                  g.GetComponent<Collider>().enabled = false;
              }   
              
              
              foreach (GameObject g in estados4)
              {
                  g.GetComponent<Renderer>().material = xray;
                  g.GetComponent<Collider>().enabled = false;
              }   
              btnNervoso = 0;
               
             }  
 		}

   // search 1 shows every group in x-ray with colliders off. The one object in searchV2.target
   // then gets back its group's material, chosen by matching searchV2.realtag against the five
   // tags; for example, realtag "olho" gives the target mat3 while everything else stays x-ray.
   if (search == 1)
   {
        estados = GameObject.FindGameObjectsWithTag("cerebro");
              estados1 = GameObject.FindGameObjectsWithTag("cerebro2");
              estados2 = GameObject.FindGameObjectsWithTag("cerebelo");
              estados3 = GameObject.FindGameObjectsWithTag("olho");
              estados4 = GameObject.FindGameObjectsWithTag("nervo");
              
              foreach (GameObject g in estados)
              {
                  g.GetComponent<Renderer>().enabled = true;
                  g.GetComponent<Renderer>().material = xray;
                  g.GetComponent<Collider>().enabled = false;
              }   
              
              foreach (GameObject g in estados1)
              {
                  g.GetComponent<Renderer>().enabled = true;
                  g.GetComponent<Renderer>().material = xray;
                  g.GetComponent<Collider>().enabled = false;
              }   
              
              foreach (GameObject g in estados2)
              {
                  g.GetComponent<Renderer>().enabled = true;
                  g.GetComponent<Renderer>().material = xray;
                  g.GetComponent<Collider>().enabled = false;
              }   
              
              foreach (GameObject g in estados3)
              {
                  g.GetComponent<Renderer>().enabled = true;
                  g.GetComponent<Renderer>().material = xray;
                  g.GetComponent<Collider>().enabled = false;
              }   
              
              
              foreach (GameObject g in estados4)
              {
                  g.GetComponent<Renderer>().enabled = true;
                  g.GetComponent<Renderer>().material = xray;
                  g.GetComponent<Collider>().enabled = false;
              }   
              
              
              
              
              // A realtag that matches none of the five tags leaves the target in x-ray as well.
              if(searchV2.realtag == "cerebro")searchV2.target.GetComponent<Renderer>().material =mat;
        if(searchV2.realtag == "cerebro2")searchV2.target.GetComponent<Renderer>().material =mat1;
        if(searchV2.realtag == "cerebelo")searchV2.target.GetComponent<Renderer>().material =mat2;
        if(searchV2.realtag == "olho")searchV2.target.GetComponent<Renderer>().material =mat3;
        if(searchV2.realtag == "nervo")searchV2.target.GetComponent<Renderer>().material =mat4;
        // All groups are already in x-ray, so setting step 0 makes the next press the hide step.
        search = 0;
     	btnNervoso = 0;
   }
   
   // search 2 hides the renderers and colliders of all five groups and sets step 1, so the next
   // press restores them.
   if (search == 2)
   {
       
       estados = GameObject.FindGameObjectsWithTag("cerebro");
              estados1 = GameObject.FindGameObjectsWithTag("cerebro2");
              estados2 = GameObject.FindGameObjectsWithTag("cerebelo");
              estados3 = GameObject.FindGameObjectsWithTag("olho");
              estados4 = GameObject.FindGameObjectsWithTag("nervo");
              
              foreach (GameObject g in estados)
              {g.GetComponent<Renderer>().enabled = false;
               g.GetComponent<Collider>().enabled = false;
              }   
              
              foreach (GameObject g in estados1)
              {	g.GetComponent<Renderer>().enabled = false;
              	g.GetComponent<Collider>().enabled = false;
              }   
              
              foreach (GameObject g in estados2)
              {	
               g.GetComponent<Renderer>().enabled = false;
              	g.GetComponent<Collider>().enabled = false;
              }   
              
              foreach (GameObject g in estados3)
              {	
               g.GetComponent<Renderer>().enabled = false;
              	g.GetComponent<Collider>().enabled = false;
                  
              }   
              
              
              foreach (GameObject g in estados4)
              {	
               g.GetComponent<Renderer>().enabled = false;
              	g.GetComponent<Collider>().enabled = false;
              }   

      
      search = 0;
      
      btnNervoso = 1;
   }
   
    }
	
	 
	 /// <summary>
	 /// Caches the first object of each tag and its material as the look to restore. In Unity,
	 /// reading Renderer.material gives that renderer its own instance, and the restore steps then
	 /// share that one instance across the whole group. FindWithTag returns null when no object has
	 /// the tag, so each tag needs an object in the scene when this runs.
	 /// </summary>
	 public void Main()
	{
    
        
 	   objeto = GameObject.FindWithTag("cerebro");
	    mat = objeto.GetComponent<Renderer>().material;
	    
        objeto1 = GameObject.FindWithTag("cerebro2");
	    mat1 = objeto1.GetComponent<Renderer>().material;
	    
	     objeto2 = GameObject.FindWithTag("cerebelo");
	    mat2 = objeto2.GetComponent<Renderer>().material;
	    
	    objeto3 = GameObject.FindWithTag("olho");
	    mat3 = objeto3.GetComponent<Renderer>().material;
	    
	    objeto4 = GameObject.FindWithTag("nervo");
	    mat4 = objeto4.GetComponent<Renderer>().material;
	}
}
