/*
 * Shows the plano object's renderer and collider only while a search term is typed; a click on
 * this object hides it and sets mysearchV2.update, which clears the search and rebuilds the list.
 */
using UnityEngine;

[System.Serializable]
public class searchTrava : MonoBehaviour {
	public GameObject plano;
	
	public void Update () {
	if(mysearchV2.anatomySearchTerm!=string.Empty)
		{
		plano.GetComponent<Collider>().enabled=true;
		plano.GetComponent<Renderer>().enabled=true;
		}
	if(mysearchV2.anatomySearchTerm==string.Empty)
		{
		plano.GetComponent<Collider>().enabled=false;
		plano.GetComponent<Renderer>().enabled=false;

	}
	}
	
	public void OnMouseDown(){
	plano.GetComponent<Collider>().enabled=false;
	plano.GetComponent<Renderer>().enabled=false;
	mysearchV2.update=1;
	print("clicou");
	}
	
}
