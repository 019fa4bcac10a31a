/*
 * Loads names from one column of a language-specific text database and offers them as a filtered
 * pick list under a search field. When the static update flag is 1, Update picks the table by
 * idioma.bx, runs the configured query and clears the flag. OnGUI then filters the names by the
 * shared search term and hands a picked name to searchV2 through its static fields.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class mysearchV2 : MonoBehaviour
{
public TextAsset ddatabase;
public TextAsset dbus;
public TextAsset dbbr;
public TextAsset dbfr;
public TextAsset dbsp;
public TextAsset dbjp;
public int columnNumberOne;
public string columnTitleOne;
public string[] arrayOfNameOrTag;
public string[] arrayOfSearchPatterns;
public OperationType6 searchOperation;
private int currentIndex;
// For Between Operation
public int lowerIntPriKey;
public int upperIntPriKey;
// these are for <, >, <=, >= operations
public string stringPattern=string.Empty;
public int intKeyInTable;
/// <summary>
/// Set to 1 to make the next Update reload the list and clear the search; starting at 1 builds the
/// list on the first frame.
/// </summary>
public static int update=1;
public Texture lupa;
private Rect searchFieldRect;
private Rect resetDdButtonRect;
/// <summary>
/// Empty means no search is under way; other components test this to hide or show their own UI.
/// </summary>
public static string anatomySearchTerm =string.Empty;
private Hashtable tagOrNameHashtable;
private Vector2 scrollPosition;
private int selectedCell;
private Rect gridRect;
 
public void LateUpdate()
{
// At 800x560, dsm is 1360/1350, about 1.007, so the field starts near x = 644.
searchFieldRect = new Rect (Screen.width-155*onScreenControl.dsm, 10, 60*onScreenControl.dsm,35*onScreenControl.dsm);
gridRect = new Rect (Screen.width-340*onScreenControl.dsm, 60*onScreenControl.dsm, 335*onScreenControl.dsm, 560*onScreenControl.dsy);;
}
    public void Update()
    {
if (update==1)
	{
if(idioma.bx=="br")
	{
	ddatabase=dbbr;
	}
if(idioma.bx=="us")
	{
	ddatabase=dbus;
	}
if(idioma.bx=="fr")
	{
	ddatabase=dbfr;
	}
if(idioma.bx=="sp")
	{
	ddatabase=dbsp;
	}
if(idioma.bx=="jp")
	{
	ddatabase=dbjp;
	}
if(idioma.bx=="la-br")
	{
	ddatabase=dbbr;
	}
if(idioma.bx=="la-us")
	{
	ddatabase=dbus;
	}
		arrayOfNameOrTag=null;
        // Resolved first because AllSearchOperations queries the column by this title.
        columnTitleOne = UniDDatabaseCs.GetColumnName(ddatabase, columnNumberOne);
		anatomySearchTerm=string.Empty;
        AllSearchOperations();
        tagOrNameHashtable = UniDDatabaseCs.InitializeStringWithIndexHashtable(arrayOfNameOrTag);
        selectedCell = -1;
		update=0;
		}
    }
 
 /// <summary>
 /// Only br, us and sp are re-selected here; other codes keep the table Update chose. The operation
 /// is matched by name, and anything other than All, Contains or Between queries by intKeyInTable.
 /// </summary>
 public void AllSearchOperations()
{
if(idioma.bx=="br")
	{
	ddatabase=dbbr;
	}
if(idioma.bx=="us")
	{
	ddatabase=dbus;
	}
if(idioma.bx=="sp")
	{
	ddatabase=dbsp;
	}
   	if (searchOperation.ToString()=="All")
   	
       		arrayOfNameOrTag = UniDDatabaseCs.GetArrayOfTextInColumn(ddatabase, columnTitleOne);
   	else if (searchOperation.ToString()=="Contains")
       arrayOfNameOrTag = UniDDatabaseCs.GetArrayOfTextInColumnByPattern
           (ddatabase, columnTitleOne, searchOperation, stringPattern);
   	else if (searchOperation.ToString()=="Between")
       arrayOfNameOrTag = UniDDatabaseCs.GetArrayOfTextInColumnByKey
           (ddatabase, columnTitleOne, searchOperation, lowerIntPriKey, upperIntPriKey);
   	else
       arrayOfNameOrTag = UniDDatabaseCs.GetArrayOfTextInColumnByKey
           (ddatabase, columnTitleOne, searchOperation, intKeyInTable);

}
 

    public void OnGUI()
    {
	GUI.skin=botaoPele.myskin2;
	GUI.skin.verticalScrollbar.fixedWidth=Screen.width*onScreenControl.dsm*0.02f;
	GUI.skin.verticalScrollbarThumb.fixedWidth=Screen.width*onScreenControl.dsm*0.02f;

	GUI.skin.textArea.fontSize = (int)(12*onScreenControl.dsm);
		anatomySearchTerm=GUI.TextField(searchFieldRect, anatomySearchTerm);
		GUI.DrawTexture(new Rect (Screen.width-115*onScreenControl.dsm, 14*onScreenControl.dsm,20*onScreenControl.dsm,20*onScreenControl.dsm),lupa,ScaleMode.ScaleToFit,true,1);

	GUI.skin.textArea.fontSize = (int)(12*onScreenControl.dsm);
       if(anatomySearchTerm!=string.Empty)
       {
	// String.Contains is case-sensitive, so only entries holding this lowercase text match.
	anatomySearchTerm=anatomySearchTerm.ToLower();
       arrayOfSearchPatterns=ArrayStringContains(arrayOfNameOrTag,anatomySearchTerm);
       GUILayout.BeginArea(gridRect);
       scrollPosition = GUILayout.BeginScrollView(scrollPosition,GUILayout.Width(335*onScreenControl.dsm),GUILayout.Height(540*onScreenControl.dsy));
       selectedCell = GUILayout.SelectionGrid(selectedCell,arrayOfSearchPatterns,1);
       GUILayout.EndScrollView();
       GUILayout.EndArea();

	if(selectedCell>=0)
	{
       Debug.Log("Search from Drop Down Goes here");
	// searchV2 consumes this on its next Update; resetting selectedCell stops a second send.
	searchV2.target1=arrayOfSearchPatterns[selectedCell];
	searchV2.search=1;
	selectedCell=-1;
	}
       }


    }
   



	/// <summary>
	/// Keeps input order; the array and its entries must be non-null. {femur, humerus, tibiofibula}
	/// with fi yields {tibiofibula}.
	/// </summary>
	public string[] ArrayStringContains(string[] arrayStringInput, string anatomySearchTerm)
	{
		int arrayLength=arrayStringInput.Length;
		Queue tempQueue=new Queue();
		for(int i=0;i<arrayLength;i++)
			if(arrayStringInput[i].Contains(anatomySearchTerm))
				tempQueue.Enqueue(arrayStringInput[i]);	
		return (UniDDatabaseCs.StringQueueToStringArray(tempQueue));
		
	}
}
