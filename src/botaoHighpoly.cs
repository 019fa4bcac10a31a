/*
 * Cycles a small button through three modes that set the static hpoly flag. It starts in automatic
 * mode 3; one press gives mode 1 with hpoly 0, the next gives mode 2 with hpoly 1, and the next
 * returns to 3.
 */
using UnityEngine;

[System.Serializable]
public class botaoHighpoly:  MonoBehaviour {
static public int hpoly;
	public int botao = 3; 
	public string rotulo;
	public string rotulobr;
	public string rotuloen;
	public string rotulosp;
     
	public GUISkin myskin;
	
	

	void OnGUI(){
		


		GUI.skin = myskin;
		
		
		if(idioma.bx == "br"){ rotulo = rotulobr; }
		if(idioma.bx == "us"){ rotulo = rotuloen; }
		if(idioma.bx == "sp"){ rotulo = rotulosp; }


    	if(botao == 1){
	    		if(GUI.Button(new Rect((Screen.width - 380), (10), (25), (25)), "q" + rotulo)){
		hpoly = 1;
	botao = 2; }
}
	
	if(botao == 2){
	    		if(GUI.Button(new Rect((Screen.width - 380), (10), (25), (25)), "Q" + rotulo)){
		hpoly = 1;
	botao = 3; }
}
		
		if(botao == 3){
			// Between 10 and 20, hpoly keeps its last value, so it does not flip back and forth
			// around a single threshold.
			if(framerate.framerate2 < 10){hpoly = 0;}
			if(framerate.framerate2 > 20){hpoly = 1;}
			if(GUI.Button(new Rect((Screen.width - 380), (10), (25), (25)), "A" + rotulo)){
			    botao = 1; hpoly = 0;}
}

}


	void Main () {
	
}





}
