/*
 * Shows a "?" button in the top-right corner that opens and closes a help screen through the
 * static helpcreditos flag, where 0 means closed and 1 means open. When open, it draws the help
 * texture for the current language and a row of buttons below it. Tutorial, website and
 * report-an-error each open a page chosen by whether the language code is "br", and back closes
 * the screen.
 */
using UnityEngine;

[System.Serializable]
public class botaoHelpCreditos:  MonoBehaviour {
	
	public GUISkin myskin;

static public int helpcreditos;
	public Texture helpsp;
	public Texture helpfr;
	public Texture helpjp;
	public Texture helpus;
	public Texture helpbr;
	public Texture help;

	public string voltar;
	public string erro;
	public string site;
   


	void OnGUI(){
		
		GUI.skin = botaoPele.myskin2;

			// Picks the texture and button labels for the language code. Any other code keeps the
			// previous values, so help stays unset until some code has matched.
			if(idioma.bx == "br"){help = helpbr; voltar = "voltar"; erro = "comunique um erro"; site = "website";}
	if(idioma.bx == "us"){help = helpus; voltar = "back"; erro="Report an error/bug"; site = "website";}
		if(idioma.bx == "fr"){help = helpfr; voltar = "back"; erro="Report an error/bug"; site = "website";}
		if(idioma.bx == "jp"){help = helpjp; voltar = "back"; erro="Report an error/bug"; site = "website";}
		if(idioma.bx == "sp"){help = helpsp; voltar = "back"; erro="Report an error/bug"; site = "website";}


		if(helpcreditos == 0){
if(GUI.Button(new Rect(Screen.width - 85*onScreenControl.dsm, 10, 35*onScreenControl.dsm, 35*onScreenControl.dsm), "?")) { helpcreditos  = 1;}}


		// The texture box is 700 by 550, scaled by onScreenControl.dsx and dsy and centred. With
		// both at 1 on a 1280 by 720 screen, it spans x 290 to 990 and y 90 to 640, and the button
		// row sits at y 610.
		if(helpcreditos == 1){GUI.DrawTexture(new Rect(Screen.width/2 - 350*onScreenControl.dsx, Screen.height/2 - 270*onScreenControl.dsy, 700*onScreenControl.dsx, 550*onScreenControl.dsy), help, ScaleMode.ScaleToFit, true, 1.3f);
if(GUI.Button(new Rect(Screen.width - 85*onScreenControl.dsm, 10, 35*onScreenControl.dsm, 35*onScreenControl.dsm), "?")) { helpcreditos  = 0;}
if(GUI.Button(new Rect(Screen.width/2 - 270*onScreenControl.dsx, Screen.height/2 + 250*onScreenControl.dsy, 101*onScreenControl.dsx, 25*onScreenControl.dsy ), "tutorial")) {if(idioma.bx != "br") Application.OpenURL("http://anatomy-app.example/international/tutorial-mobile/");if(idioma.bx == "br") Application.OpenURL("http://anatomy-app.example/br/tutorial-mobile/");}
if(GUI.Button(new Rect(Screen.width/2 - 141*onScreenControl.dsx, Screen.height/2 + 250*onScreenControl.dsy, 100*onScreenControl.dsx, 25*onScreenControl.dsy ), site)) {if(idioma.bx != "br") Application.OpenURL("http://www.anatomy-app.example");if(idioma.bx == "br") Application.OpenURL("http://www.anatomy-app.example/br/");}
if(GUI.Button(new Rect(Screen.width/2 - 5*onScreenControl.dsx, Screen.height/2 + 250*onScreenControl.dsy, 100*onScreenControl.dsx, 25*onScreenControl.dsy ), voltar)) { helpcreditos = 0;}
if(GUI.Button(new Rect(Screen.width/2 + 130*onScreenControl.dsx, Screen.height/2 + 250*onScreenControl.dsy, 140*onScreenControl.dsx, 25*onScreenControl.dsy ), erro )) {if(idioma.bx != "br") Application.OpenURL("http://anatomy-app.example/international/report-error/"); if(idioma.bx == "br") Application.OpenURL("http://anatomy-app.example/br/reportar-um-erro/");}
}	
	


	}

	void Main () {
	
}

	

}
