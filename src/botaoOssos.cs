/*
 * Drives the skeleton button, cycling bones ("osso"), cartilage ("cartilagem") and teeth
 * ("dentes") through x-ray, hidden and restored looks. The static ossos holds the step: 2 x-rays,
 * 0 hides and 1 restores over several frames through the Ossos coroutine, so the order is 2, 0, 1,
 * 2. The x-ray step works with other buttons through their static fields botaoPele.btnPele,
 * botaoPele.search and botaoMusculatura.search. The static search flag lets other code force an
 * x-ray or a hide, and aguarde shows a wait box while a restore is running.
 */
using UnityEngine;
using System.Collections;

public class botaoOssos : MonoBehaviour
{
  /// <summary>
  /// Starts at 2, so the first press is the x-ray step. The steps form an else-if chain, so at most
  /// one button is drawn in each OnGUI pass.
  /// </summary>
  public static int ossos = 2;
  public static int search;
  /// <summary>
  /// Set to 1 while Ossos is restoring, which draws the wait box near the screen centre; the hide
  /// step clears it too.
  /// </summary>
  public static int aguarde;
  public GameObject[] estados;
  public Material mat;
  public GameObject objeto;
  public string rotulobr = "Esqueleto";
  public string rotuloen = "Skeleton";
 
  public GameObject[] estados2;
  public Material mat2;
  
  public GameObject[] estados3;
  public Material mat3;
  public GameObject objeto3;

    
  public Material xray;
  
  public string rotulo;
  public string rotulosp;
  
  public GUISkin myskin;
  public void OnGUI()
  {

	  
	  GUI.skin = myskin;
	   
	  if(idioma.bx == "br"){rotulo = rotulobr;}
	  if(idioma.bx == "us"){rotulo = rotuloen;}
	  if(idioma.bx == "sp"){rotulo = rotulosp;}
	  
	  // For example, on a 1920 by 1080 screen the box sits at x 970 and y 535 and measures 150 by
	  // 22 pixels.
	  if (aguarde == 1){GUI.TextArea (new Rect (Screen.width * 0.5f + 10, Screen.height*0.5f - 5, 150, 22), "Aguarde | Wait");}
	       // Each button appears only while onScreenControl.showControls is 1. Its rect scales by
	       // dsy vertically and dsm horizontally, so with dsy 2 and dsm 1.5 the button is at y 160
	       // and measures 180 by 100.
	       if(ossos == 0 && onScreenControl.showControls == 1){    
        	  		if (GUI.Button(new Rect(10, 80*onScreenControl.dsy, 120*onScreenControl.dsm, 50*onScreenControl.dsy), " : " + rotulo))
              	{
              	    // The hide step refinds all three groups, so the restore that follows works on
              	    // the current objects. Only renderers go off; colliders keep their state.
              	    estados = GameObject.FindGameObjectsWithTag("osso");
              	    estados2 = GameObject.FindGameObjectsWithTag("cartilagem");
              	    estados3 = GameObject.FindGameObjectsWithTag("dentes");
                  
                    foreach (GameObject g in estados)
                    {
                        g.GetComponent<Renderer>().enabled = false;
                    }
                    
                     foreach (GameObject g in estados2)
                    {
                        g.GetComponent<Renderer>().enabled = false;
                    }
                    
                     foreach (GameObject g in estados3)
                    {
                        g.GetComponent<Renderer>().enabled = false;
                    }
                    legendaOssos.legendaosso = 0;
                  		ossos = 1;
            	    aguarde = 0;
        	  }   
            		   
        		}
        	  	else if(ossos == 1  && onScreenControl.showControls == 1)
        	  	{
        	  	    if (GUI.Button(new Rect(10, 80*onScreenControl.dsy, 120*onScreenControl.dsm, 50*onScreenControl.dsy), "   " + rotulo))
                	{
                  
                  // The restore runs as a coroutine, so the state moves to 2 at once while the
                  // materials are applied over the next frames.
                  StartCoroutine(Ossos());
                  
                  
                  ossos = 2;
                 }  
        	  	}
        	  
        	  	
        	  	else if(ossos == 2  && onScreenControl.showControls == 1)
        	  	{
                if (GUI.Button(new Rect(10, 80*onScreenControl.dsy, 120*onScreenControl.dsm, 50*onScreenControl.dsy), ":: " + rotulo))
                {
               
               // Only "osso" goes x-ray here. estados is refilled with bones, so a restore still
               // running keeps its cartilage array.
               estados = GameObject.FindGameObjectsWithTag("osso");

                // When botaoPele is at step 2, with the skin shown normally, this press asks
                // botaoPele to x-ray the skin and sets botaoMusculatura.search to 2, and the bones
                // keep their current look. Otherwise only the bones go x-ray and lose their
                // colliders. Both paths then move to the hide step.
                if(botaoPele.btnPele == 2){
                 botaoPele.search = 1 ;

                botaoMusculatura.search = 2;
                }
                else{

              foreach (GameObject g in estados)
              {
                  g.GetComponent<Renderer>().material = xray;
                  g.GetComponent<Collider>().enabled = false;
              }   

              }
              legendaOssos.legendaosso = 0;
             ossos = 0 ;
                }  	  
        	  	}
        
        
       // search 1 shows all three groups in x-ray without colliders. searchV2.target then gets its
       // group's material by realtag and is tinted magenta (RGBA 1, 0, 1, 1), and step 0 makes the
       // next press hide the groups.
       if (search == 1)
       {
           estados = GameObject.FindGameObjectsWithTag("osso");
              estados2 = GameObject.FindGameObjectsWithTag("cartilagem");
              estados3 = GameObject.FindGameObjectsWithTag("dentes");
              
              
              foreach (GameObject g in estados)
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
              
              
              
              
        if(searchV2.realtag == "osso")searchV2.target.GetComponent<Renderer>().material =mat;
        
        if(searchV2.realtag == "cartilagem")searchV2.target.GetComponent<Renderer>().material =mat2;
        if(searchV2.realtag == "dentes")searchV2.target.GetComponent<Renderer>().material =mat3;
       if(searchV2.target != null)searchV2.target.GetComponent<Renderer>().material.color = new Color(1,0,1,1);
       search = 0;
     	ossos = 0;
       }
        
        // search 2 hides the renderers and colliders of all three groups and sets step 1, so the
        // next press runs the restore.
        if (search == 2)
        {
            estados = GameObject.FindGameObjectsWithTag("osso");
              estados2 = GameObject.FindGameObjectsWithTag("cartilagem");
              estados3 = GameObject.FindGameObjectsWithTag("dentes");
              
              
              foreach (GameObject g in estados)
              {
                  g.GetComponent<Renderer>().enabled = false;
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

          
      search = 0;
      ossos = 1;
            
        }
    

  }
	
	
	/// <summary>
	/// Restores one group per frame, because each yield return null waits a frame. The wait box can
	/// therefore draw before the first group changes, and it stays until one frame after the last
	/// group. Each array is read only when the coroutine reaches it, so it must still hold the
	/// group found by the hide step or by search.
	/// </summary>
	public IEnumerator Ossos ()
 {
    aguarde = 1 ;
     yield return null;
    
    foreach (GameObject g in estados)
              {
                  g.GetComponent<Renderer>().material = mat;
                  g.GetComponent<Renderer>().enabled = true;
                  g.GetComponent<Collider>().enabled = true;
              } 

              yield return null;
    
    foreach (GameObject g in estados2)
              {
                  g.GetComponent<Renderer>().material = mat2;
                  g.GetComponent<Renderer>().enabled = true;
                  g.GetComponent<Collider>().enabled = true;
              } 

              yield return null;
    
    foreach (GameObject g in estados3)
              {
                  g.GetComponent<Renderer>().material = mat3;
                  g.GetComponent<Renderer>().enabled = true;
                  g.GetComponent<Collider>().enabled = true;
              } 
              

              yield return null;
    aguarde = 0;
 }
	
	 
	 /// <summary>
	 /// Sets legendaosso to 1 and caches the materials of the first bone and the first tooth as
	 /// restore looks. FindWithTag returns null when no object carries the tag, so both tags must
	 /// be present when this runs.
	 /// </summary>
	 public void Main()
	{
        legendaOssos.legendaosso = 1 ;
        

            
            objeto = GameObject.FindWithTag("osso");
	    mat = objeto.GetComponent<Renderer>().material;
	     
        
        objeto3 = GameObject.FindWithTag("dentes");
	    mat3 = objeto3.GetComponent<Renderer>().material;
	    

	}
}
