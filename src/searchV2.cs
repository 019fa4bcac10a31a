/*
 * Turns a name picked from the search list into a selection in the 3D model. When the static
 * search flag is 1, Update restores the previous selection and maps the displayed name in target1
 * to a hierarchy path in target2, using the table for idioma.bx. It then enables, marks and tags
 * the found object, points CubePan at it and raises flags on the button scripts. Last, it clears
 * the shared search term and the flag, so the pick runs once, and sets zoom so later frames ease
 * MouseOrbitPanV2.distance toward 4.5.
 */
using UnityEngine;

[System.Serializable]
public class searchV2 : MonoBehaviour {

/// <summary>
/// Displayed name of the picked bone, written by mysearchV2; compared exactly against the tables
/// below.
/// </summary>
public static string target1;
/// <summary>
/// Hierarchy path of the object to select; keeps its previous value when target1 matches no entry
/// in the active table.
/// </summary>
public static string target2;
/// <summary>
/// Tag the current selection had before it was tagged select, put back on the next pick; starts as
/// osso for an object tagged select before any pick.
/// </summary>
public static string realtag="osso";
public static int search;
/// <summary>
/// Set to the picked object's renderer material on each pick.
/// </summary>
public static object realmaterial;
public static GameObject target;
public int distance;
/// <summary>
/// 1 while the camera distance is being eased toward 4.5; cleared once it crosses that value.
/// </summary>
public int zoom;
/// <summary>
/// Holds the last selection; reassigned from the tag lookup at the start of each pick.
/// </summary>
public GameObject oldtarget;

	public void Update () {
// search is set by mysearchV2 when a row is picked; this block runs once per request because it
// ends by setting search back to 0.
if(search==1){
print(oldtarget);
// The bone picked last time is found by the "select" tag; its label goes and its tag is put back
// before a new bone takes it. Nothing is found when no bone has the tag.
oldtarget=GameObject.FindWithTag("select");
if(oldtarget!=null){
// Unity defers Destroy to the end of the frame, so re-picking the same object still ends with one
// freshly added gizmoleg.
Destroy(oldtarget.GetComponent<gizmoleg>());
oldtarget.tag=realtag;
}
// Labels for the br and la-br codes. Only br, la-br, us, la-us and sp have tables, so other codes
// leave target2 unchanged.
if(idioma.bx=="br" || idioma.bx=="la-br")
{
// Display ordinals run one ahead of object names: the atlas is Cube_002, so the second vertebra is
// the object named 1st. vertebrae.
if(target1=="atlas") {target2="frog/skeleton/Cube_002";} 
if(target1=="2a. vertebra") {target2="frog/skeleton/1st. vertebrae";} 
	if(target1=="3a. vertebra") {target2="frog/skeleton/2nd. vertebrae";} 
if(target1=="4a. vertebra") {target2="frog/skeleton/3rd. vertebrae";} 
	if(target1=="5a. vertebra") {target2="frog/skeleton/4th. vertebrae";} 
if(target1=="6a. vertebra") {target2="frog/skeleton/5th. vertebrae";} 
	if(target1=="7a. vertebra") {target2="frog/skeleton/6th. vertebrae";}
if(target1=="8a. vertebra") {target2="frog/skeleton/7th. vertebrae";} 
	if(target1=="vertebra sacral") {target2="frog/skeleton/sacral-vertebra";}
if(target1=="urostilo") {target2="frog/skeleton/urostilo";}
	
// Slashed strings are hierarchy paths for GameObject.Find; bones come from the frog/skeleton and
// frog/skeleton-r branches.
if(target1=="ilio") {target2="frog/skeleton-r/ilia";}
if(target1=="isquio") {target2="frog/skeleton/ischium";}
if(target1=="calcaneo") {target2="frog/skeleton-r/calcaneus-r";}
if(target1=="astragalo") {target2="frog/skeleton-r/astragalus-r";}
if(target1=="osso carpico (mao)") {target2="frog/skeleton-r/carpal-lateral-l";}
if(target1=="clavicula") {target2="frog/skeleton-r/clavicle";}
if(target1=="coracoide") {target2="frog/skeleton/coracoide";}
if(target1=="femur") {target2="frog/skeleton-r/femur";}
if(target1=="umero") {target2="frog/skeleton-r/humerus";}
if(target1=="mesosterno") {target2="frog/skeleton/mesoternum";}
// Each hand or foot label maps to a single numbered object, such as metacarpal-3-l.
if(target1=="osso metacarpico (mao)") {target2="frog/skeleton-r/metacarpal-3-l";}
if(target1=="osso metatarsico (pe)") {target2="frog/skeleton-r/metacarpal-f-3-l";}
if(target1=="falange distal (mao)") {target2="frog/skeleton-r/phalanx-dis-3-l";}
if(target1=="falange distal (pe)") {target2="frog/skeleton-r/phalanx-f-dis-3-l";}
if(target1=="falange media (mao)") {target2="frog/skeleton-r/phalanx-med-2-l";}
if(target1=="falange media (pe)") {target2="frog/skeleton-r/phalanx-f-med-3-l";}
if(target1=="falange proximal (mao)") {target2="frog/skeleton-r/phalanx-prox-3-l";}
if(target1=="falange proximal (pe)") {target2="frog/skeleton-r/phalanx-f-prox-3-l";}
if(target1=="pre-halux") {target2="frog/skeleton-r/pre-hallux";}
if(target1=="pre-polex") {target2="frog/skeleton-r/prepollux-l";}
if(target1=="radio-ulna") {target2="frog/skeleton-r/radioulna";}
if(target1=="escapula") {target2="frog/skeleton-r/scapula";}
if(target1=="supraescapula") {target2="frog/skeleton-r/supra-scapula";}
if(target1=="tibiofibula") {target2="frog/skeleton-r/tibiofibula";}
if(target1=="xifisterno") {target2="frog/skeleton/xiphisternum";}
if(target1=="pubis") {target2="frog/skeleton/pubis";}
	
// Skull labels map into the frog/cranio-r branch.
if(target1=="anel timpanico") {target2="frog/cranio-r/auditory-capsule";}
if(target1=="dentario") {target2="frog/cranio-r/dentary";}
if(target1=="osso angular") {target2="frog/cranio-r/angulo-splenial";}
if(target1=="exoccipital") {target2="frog/cranio-r/Exoccipital";}
if(target1=="frontoparietal") {target2="frog/cranio-r/frontoparietal";}
if(target1=="maxila") {target2="frog/cranio-r/maxila";}
if(target1=="osso mentomeckeliano") {target2="frog/cranio-r/mento-meckelian";}
if(target1=="nasal") {target2="frog/cranio-r/Nasal";}
if(target1=="parasfenoide") {target2="frog/cranio-r/parasphenoid";}
if(target1=="pre-maxila") {target2="frog/cranio-r/premaxillae";}
if(target1=="prootico") {target2="frog/cranio-r/prootic";}
if(target1=="quadrado-jugal") {target2="frog/cranio-r/quadrato-jugal";}
if(target1=="esquamosal") {target2="frog/cranio-r/squamosal";}
if(target1=="dentes") {target2="frog/cranio-r/dentes";}	
}
// Labels for the us and la-us codes; the target paths are the same as in the table above.
if(idioma.bx=="us" || idioma.bx=="la-us")
{
// The ordinal shift holds here too: 2nd vertebra maps to 1st. vertebrae.
if(target1=="atlas") {target2="frog/skeleton/Cube_002";} 
if(target1=="2nd vertebra") {target2="frog/skeleton/1st. vertebrae";} 
	if(target1=="3rd vertebra") {target2="frog/skeleton/2nd. vertebrae";} 
if(target1=="4th vertebra") {target2="frog/skeleton/3rd. vertebrae";} 
	if(target1=="5th vertebra") {target2="frog/skeleton/4th. vertebrae";} 
if(target1=="6th vertebra") {target2="frog/skeleton/5th. vertebrae";} 
	if(target1=="7th vertebra") {target2="frog/skeleton/6th. vertebrae";} 
if(target1=="8th vertebra") {target2="frog/skeleton/7th. vertebrae";} 
	if(target1=="sacral vertebra") {target2="frog/skeleton/sacral-vertebra";}
if(target1=="urostyle") {target2="frog/skeleton/urostilo";}
	
if(target1=="ilium") {target2="frog/skeleton-r/ilia";}
if(target1=="ischium") {target2="frog/skeleton/ischium";}
if(target1=="calcaneum") {target2="frog/skeleton-r/calcaneus-r";}
if(target1=="astragalus") {target2="frog/skeleton-r/astragalus-r";}
if(target1=="carpal bone(hand)") {target2="frog/skeleton-r/carpal-lateral-l";}
if(target1=="clavicle") {target2="frog/skeleton-r/clavicle";}
if(target1=="coracoid") {target2="frog/skeleton/coracoide";}
if(target1=="femur") {target2="frog/skeleton-r/femur";}
if(target1=="humerus") {target2="frog/skeleton-r/humerus";}
if(target1=="mesosternum") {target2="frog/skeleton/mesoternum";}
if(target1=="metacarpal bone (hand)") {target2="frog/skeleton-r/metacarpal-3-l";}
// Foot entries use the paths containing -f-, hand entries the matching paths without it.
if(target1=="metatarsal bone (foot)") {target2="frog/skeleton-r/metacarpal-f-3-l";}
if(target1=="distal phalanx (hand)") {target2="frog/skeleton-r/phalanx-dis-3-l";}
if(target1=="distal phalanx (foot)") {target2="frog/skeleton-r/phalanx-f-dis-3-l";}
if(target1=="middle phalanx (hand)") {target2="frog/skeleton-r/phalanx-med-2-l";}
if(target1=="middle phalanx (foot)") {target2="frog/skeleton-r/phalanx-f-med-3-l";}
if(target1=="proximal phalanx (hand)") {target2="frog/skeleton-r/phalanx-prox-3-l";}
if(target1=="proximal phalanx (foot)") {target2="frog/skeleton-r/phalanx-f-prox-3-l";}
if(target1=="prehallux") {target2="frog/skeleton-r/pre-hallux";}
if(target1=="prepollex") {target2="frog/skeleton-r/prepollux-l";}
if(target1=="radio-ulna") {target2="frog/skeleton-r/radioulna";}
if(target1=="scapula") {target2="frog/skeleton-r/scapula";}
if(target1=="suprascapula") {target2="frog/skeleton-r/supra-scapula";}
if(target1=="tibio-fibula") {target2="frog/skeleton-r/tibiofibula";}
if(target1=="xiphisternum") {target2="frog/skeleton/xiphisternum";}
if(target1=="pubis") {target2="frog/skeleton/pubis";}
	
if(target1=="annular cartilage") {target2="frog/cranio-r/auditory-capsule";}
if(target1=="dentary") {target2="frog/cranio-r/dentary";}
if(target1=="angular") {target2="frog/cranio-r/angulo-splenial";}
if(target1=="exoccipital") {target2="frog/cranio-r/Exoccipital";}
if(target1=="frontoparietal") {target2="frog/cranio-r/frontoparietal";}
if(target1=="maxilla") {target2="frog/cranio-r/maxila";}
if(target1=="mentomeckalian") {target2="frog/cranio-r/mento-meckelian";}
if(target1=="nasal") {target2="frog/cranio-r/Nasal";}
if(target1=="parasphenoid") {target2="frog/cranio-r/parasphenoid";}
if(target1=="premaxilla") {target2="frog/cranio-r/premaxillae";}
if(target1=="prootic") {target2="frog/cranio-r/prootic";}
if(target1=="quadratojugal") {target2="frog/cranio-r/quadrato-jugal";}
if(target1=="squamosal") {target2="frog/cranio-r/squamosal";}
if(target1=="teeth") {target2="frog/cranio-r/dentes";}	
}
// Labels for sp only; no la- variant maps here.
if(idioma.bx=="sp")
{
if(target1=="atlas") {target2="frog/skeleton/Cube_002";} 
if(target1=="2da vertebra") {target2="frog/skeleton/1st. vertebrae";} 
	if(target1=="3ra vertebra") {target2="frog/skeleton/2nd. vertebrae";} 
if(target1=="4ta vertebra") {target2="frog/skeleton/3rd. vertebrae";} 
	if(target1=="5ta vertebra") {target2="frog/skeleton/4th. vertebrae";} 
if(target1=="6ta vertebra") {target2="frog/skeleton/5th. vertebrae";} 
	if(target1=="7ma vertebra") {target2="frog/skeleton/6th. vertebrae";} 
if(target1=="8ava vertebra") {target2="frog/skeleton/7th. vertebrae";} 
	if(target1=="vertebra sacra") {target2="frog/skeleton/sacral-vertebra";}
if(target1=="urostilo") {target2="frog/skeleton/urostilo";}
	
if(target1=="ilion") {target2="frog/skeleton-r/ilia";}
if(target1=="isquion") {target2="frog/skeleton/ischium";}
// Some labels, such as calcaneo and femur, are spelled as in the br table and map to the same
// paths.
if(target1=="calcaneo") {target2="frog/skeleton-r/calcaneus-r";}
if(target1=="astragalo") {target2="frog/skeleton-r/astragalus-r";}
if(target1=="hueso carpiano (mano)") {target2="frog/skeleton-r/carpal-lateral-l";}
if(target1=="clavicula") {target2="frog/skeleton-r/clavicle";}
if(target1=="coracoides") {target2="frog/skeleton/coracoide";}
if(target1=="femur") {target2="frog/skeleton-r/femur";}
if(target1=="humero") {target2="frog/skeleton-r/humerus";}
if(target1=="mesosternon") {target2="frog/skeleton/mesoternum";}
if(target1=="hueso metacarpiano (mano)") {target2="frog/skeleton-r/metacarpal-3-l";}
if(target1=="hueso metatarsiano (pie)") {target2="frog/skeleton-r/metacarpal-f-3-l";}
if(target1=="falange distal (mano)") {target2="frog/skeleton-r/phalanx-dis-3-l";}
if(target1=="falange distal (pie)") {target2="frog/skeleton-r/phalanx-f-dis-3-l";}
if(target1=="falange media (mano)") {target2="frog/skeleton-r/phalanx-med-2-l";}
if(target1=="falange media (pie)") {target2="frog/skeleton-r/phalanx-f-med-3-l";}
if(target1=="falange proximal (mano)") {target2="frog/skeleton-r/phalanx-prox-3-l";}
if(target1=="falange proximal (pie)") {target2="frog/skeleton-r/phalanx-f-prox-3-l";}
if(target1=="prehallux") {target2="frog/skeleton-r/pre-hallux";}
if(target1=="prepollux") {target2="frog/skeleton-r/prepollux-l";}
if(target1=="radioulna") {target2="frog/skeleton-r/radioulna";}
if(target1=="escapula") {target2="frog/skeleton-r/scapula";}
if(target1=="supraescapula") {target2="frog/skeleton-r/supra-scapula";}
if(target1=="tibiofibula") {target2="frog/skeleton-r/tibiofibula";}
if(target1=="xifisternon") {target2="frog/skeleton/xiphisternum";}
if(target1=="pubis") {target2="frog/skeleton/pubis";}
	
if(target1=="capsula auditiva") {target2="frog/cranio-r/auditory-capsule";}
if(target1=="dentario") {target2="frog/cranio-r/dentary";}
if(target1=="hueso angular") {target2="frog/cranio-r/angulo-splenial";}
if(target1=="exoccipital") {target2="frog/cranio-r/Exoccipital";}
if(target1=="frontoparietal") {target2="frog/cranio-r/frontoparietal";}
if(target1=="maxilar") {target2="frog/cranio-r/maxila";}
if(target1=="hueso mentomeckeliano") {target2="frog/cranio-r/mento-meckelian";}
if(target1=="nasal") {target2="frog/cranio-r/Nasal";}
if(target1=="parasfenoide") {target2="frog/cranio-r/parasphenoid";}
if(target1=="premaxilar") {target2="frog/cranio-r/premaxillae";}
if(target1=="prootico") {target2="frog/cranio-r/prootic";}
if(target1=="cuadrado-jugal") {target2="frog/cranio-r/quadrato-jugal";}
if(target1=="escamoso") {target2="frog/cranio-r/squamosal";}
if(target1=="dientes") {target2="frog/cranio-r/dentes";}	
}
	// Precondition: target2 must name an active object in the hierarchy, as the following lines
	// use target directly.
	target=GameObject.Find(target2);
	print(target);
	// Enabling both makes the picked object visible and clickable even if they were turned off.
	target.GetComponent<Renderer>().enabled=true;
	target.GetComponent<Collider>().enabled=true;
	target.AddComponent<gizmoleg>();
	// The tag is saved before it is overwritten so the next pick can restore it.
	realtag=target.tag;
	realmaterial=target.GetComponent<Renderer>().material;
	target.tag="select";
	// CubePan receives the target and a move request; botaoPele, botaoOssos and botaoExcluir get
	// their flags set for their own handling.
	CubePan.movimento=1;
	CubePan.alvo=target;
	botaoPele.search=1;
	botaoOssos.search=1;
	// Clearing the shared term hides the pick list and the searchTrava plane and lets the
	// onScreenControl pad show again.
	mysearchV2.anatomySearchTerm=string.Empty;
	search=0;
	zoom=1;
	botaoExcluir.excluir=1;
	oldtarget=target;
	}
// Ease toward 4.5: above it the distance drops 15 per second, below it rises 4 per second. From 10
// with 0.02 s frames it falls 0.3 a frame and crosses after 19 frames.
if(zoom==1 && MouseOrbitPanV2.distance>4.5f)
{
	MouseOrbitPanV2.distance-=15*Time.deltaTime;
	// Setting zoom to 0 on crossing stops the second block from pushing the value back up in the
	// same frame.
	if(MouseOrbitPanV2.distance<4.5f)
		zoom=0;
}

// A distance of exactly 4.5 matches neither block, so zoom stays 1 until it moves.
if(zoom==1 && MouseOrbitPanV2.distance<4.5f)
{
	MouseOrbitPanV2.distance+=4*Time.deltaTime;
	if(MouseOrbitPanV2.distance>4.5f)
		zoom=0;
}

	}
}
