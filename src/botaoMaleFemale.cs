using UnityEngine;

[System.Serializable]
public class botaoMaleFemale : MonoBehaviour
{
	/// <summary>
	/// Set to 1 to reposition both models on the next OnGUI call. The button clicks set it too.
	/// </summary>
	public static int search;
	public static int macho = 1;
	public Texture texmale;
	public Texture texfemale;
	public GameObject male;
	public GameObject female;
	
    public virtual void OnGUI()
    {
		
		if (macho == 0) {
			if (GUI.Button(new Rect(Screen.width-280, 10, 25,25), texmale)) {
				macho = 1;
				search = 1;
			}
		}
		
		// macho is changed in the block above before this test, so a click can also draw the other
		// button in the same call.
		if (macho == 1) {
			if (GUI.Button(new Rect(Screen.width-280, 10, 25,25), texfemale)) {
				macho = 0;
				search = 1;
			}
		}
		
		if (search == 1) {
			if (macho == 1) {
				male.transform.position = new Vector3(0, 0, 0);
				female.transform.position = new Vector3(0, -20, 0);
			}	
			if (macho == 0) {
				male.transform.position = new Vector3(0, -20, 0);
				female.transform.position = new Vector3(0, 0, 0);
			}
			
			search = 0;
		}
    }
	
    /// <summary>
    /// Runs once at start, as UnityScript's entry point: finds both models by tag and puts the
    /// female out of view, so the male stands at the origin first.
    /// </summary>
    public virtual void Main()
    {
		male = GameObject.FindWithTag("male");
		female = GameObject.FindWithTag("female");
		female.transform.position = new Vector3(0, -20, 0);
    }
}
