/*
 * Drives the skin button for the groups tagged "pele", "cauda" and "pelos", plus two "planos"
 * groups that it only hides. The static btnPele holds the step: 2 x-rays, 0 hides and 1 restores,
 * so the order is 2, 0, 1, 2; step 3 hides the planos groups and returns to 2. botaoOssos reads
 * btnPele and sets the static search flag, and this class publishes its skin and legend texture as
 * statics. Main must run first, because it is the only place the object arrays are filled.
 */
using UnityEngine;

public class botaoPele : MonoBehaviour
{
    /// <summary>
    /// botaoOssos treats 2 as the skin shown normally. Nothing in this class sets the value to 3,
    /// so the step 3 button appears only if other code does.
    /// </summary>
    public static int btnPele = 2;
    
    public static int search;
    
    public GameObject[] estados;
    public Material mat;
    
    public GameObject[] estados2;
    public Material mat2;
    
    public GameObject[] estados3;
    public Material mat3;
    
    public GameObject[] estados4;
    public Material mat4;
    
    public GameObject[] estados5;
    public Material mat5;
    
    public Material xray;
    
    
    public string rotulo;
    public string rotulobr;
    public string rotuloen;
    public string rotulosp;
    
    public string tooltip2;
    public string tooltip2us;
    public string tooltip2br;
    
    public Texture gizmoleg2;
    public static Texture gizmoleg;
    
    public GUISkin myskin;
    public static GUISkin myskin2;
    
public void OnGUI()
{
  // Font sizes follow the screen scale on every pass and are truncated to int; for example, dsm
  // 1.3 gives 12 * 1.3 = 15.6, so size 15. The same skin object is then shared through myskin2.
  myskin.button.fontSize = (int)(12*onScreenControl.dsm);
  myskin.textArea.fontSize = (int)(12*onScreenControl.dsm);
  myskin.label.fontSize = (int)(12*onScreenControl.dsm);
  myskin2 = myskin;
	  
GUI.skin = myskin;

 // The Spanish branch sets no tooltip, so tooltip2 keeps the last text it had.
 if(idioma.bx == "br"){rotulo = rotulobr; tooltip2 = tooltip2br;}
  if(idioma.bx == "us"){rotulo = rotuloen; tooltip2 = tooltip2us;}
  if(idioma.bx == "sp"){rotulo = rotulosp; }
  
  
  // The hide step turns off renderers only, so the "cauda" colliders stay off after the x-ray
  // step.
  if(btnPele == 0 && onScreenControl.showControls == 1){
        	  	    if (GUI.Button(new Rect(10, 20*onScreenControl.dsy, 120*onScreenControl.dsm, 50*onScreenControl.dsy), " : " + rotulo))
              	{
                  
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
                    
                  		btnPele = 1 ;
            		
        	  }   
            		   
        		}
        	  	if(btnPele == 1 && onScreenControl.showControls == 1)
        	  	{
                    if (GUI.Button(new Rect(10, 20*onScreenControl.dsy, 120*onScreenControl.dsm, 50*onScreenControl.dsy), "   " + rotulo ))
                	{
                  
                  
                    // Restoring turns every group's renderer back on with its own material;
                    // "cauda" also gets its collider back.
                    foreach (GameObject g in estados)
                    {
                        g.GetComponent<Renderer>().enabled = true;
                         g.GetComponent<Renderer>().material = mat;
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
                    }
                 	btnPele = 2;
        	  	}
        	  	}
        	  	
        	   if(btnPele == 2 && onScreenControl.showControls == 1)
        	  	{
                    // In the x-ray step all three groups take the shared xray material, and only
                    // "cauda" loses its colliders; renderers are left as they are.
                    if (GUI.Button(new Rect(10, 20*onScreenControl.dsy, 120*onScreenControl.dsm, 50*onScreenControl.dsy),new GUIContent( "::" + rotulo,tooltip2)))
              	{
                  
                  
                  
                    foreach (GameObject g in estados)
                    {
                        g.GetComponent<Renderer>().material = xray;
                    }
                    
                     foreach (GameObject g in estados2)
      	              {
      	                  g.GetComponent<Renderer>().material = xray;
                          g.GetComponent<Collider>().enabled = false;
      	              }
                    
                     foreach (GameObject g in estados3)
                    {
                        g.GetComponent<Renderer>().material = xray;
                    }
                    
                   		btnPele = 0 ;
        	    }
        	  	}
        	  	
        	  	
                // Unlike the other steps, step 3 is drawn even when showControls is not 1, and it
                // hides only the planos groups.
                if(btnPele == 3)
        	  	{
                    if (GUI.Button(new Rect(10, 20*onScreenControl.dsy, 120*onScreenControl.dsm, 50*onScreenControl.dsy),new GUIContent( ":::" + rotulo,tooltip2)))
              	{
                  
                  
                  
                  
                     foreach (GameObject g in estados4)
                    {
                           g.GetComponent<Renderer>().enabled = false;
             
                    }
                    
                     foreach (GameObject g in estados5)
      	              {
      	                   g.GetComponent<Renderer>().enabled = false;
      	              }
                    
                  	btnPele = 2;
            		
			
        	    }
        	  	}
        
       
       // search 1, set by botaoOssos, shows skin and hair in x-ray and turns off the "cauda"
       // colliders while leaving its renderer alone. Both planos groups are hidden, and step 0
       // makes the next press hide the skin.
       if (search == 1)
       {
                  
                    foreach (GameObject g in estados)
                    {
                        g.GetComponent<Renderer>().enabled = true;
                        g.GetComponent<Renderer>().material = xray;
                    }
                    
                     foreach (GameObject g in estados2)
      	              {
                          g.GetComponent<Collider>().enabled = false;
      	              }
                    foreach (GameObject g in estados3)
                    {
                        g.GetComponent<Renderer>().enabled = true;
                        g.GetComponent<Renderer>().material = xray;
                    }
                    
                  
                    foreach (GameObject g in estados4)
                    {
                        g.GetComponent<Renderer>().enabled = false;
                    }
                    
                    
                     foreach (GameObject g in estados5)
                    {
                        g.GetComponent<Renderer>().enabled = false;
                      
                    } 
                    
                  		btnPele = 0 ;
                  		search = 0;
                
       }
       
       
       // Shows the hovered button's tooltip next to the mouse. Input.mousePosition counts y from
       // the bottom and GUI counts from the top, so on a screen 1080 pixels high a mouse y of 100
       // puts the box at y 1080 - 100 - 5 = 975.
       if (GUI.tooltip != string.Empty)
       GUI.TextArea (new Rect (Input.mousePosition.x + 10, Screen.height - Input.mousePosition.y-5, 210, 22),  GUI.tooltip);
        
}
 
 /// <summary>
 /// Fills all five arrays once, and OnGUI never searches again, so objects tagged after this call
 /// are not affected by any step. It also copies the legend texture to the static gizmoleg.
 /// </summary>
 public void Main()
{
    
    gizmoleg = gizmoleg2;
    
      estados = GameObject.FindGameObjectsWithTag("pele");
      estados2 = GameObject.FindGameObjectsWithTag("cauda");
      estados3 = GameObject.FindGameObjectsWithTag("pelos");
      estados4 = GameObject.FindGameObjectsWithTag("planos");
      estados5 = GameObject.FindGameObjectsWithTag("planos2");
     
}
}
