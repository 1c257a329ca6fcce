/*
 * Shows which character is selected in a collection screen. Start picks the before or after layout
 * from score_total.yomei_lv, copies the inspector slots into four arrays and calls selcha. selcha
 * reads score_total.SerectChara (0 to 15) and turns on that character's entry in both the before
 * and after sets, hides its kosu_t object and shows only its kosu_s object. selcha is public and
 * can run again after SerectChara changes, but only after Start has filled the arrays.
 */
using UnityEngine;

public class zukan_m : MonoBehaviour {
	
	score_total score_t;
	public	bool page_f=false;
	/// <summary>
	/// Before-layout entries for characters 0 to 14; there is no sentaku16, so character 15 exists
	/// only in the after set.
	/// </summary>
	public GameObject sentaku1;
	public GameObject sentaku2;
	public GameObject sentaku3;
	public GameObject sentaku4;
	public GameObject sentaku5;
	public GameObject sentaku6;
	public GameObject sentaku7;
	public GameObject sentaku8;
	public GameObject sentaku9;
	public GameObject sentaku10;
	public GameObject sentaku11;
	public GameObject sentaku12;
	public GameObject sentaku13;
	public GameObject sentaku14;
	public GameObject sentaku15;

	/// <summary>
	/// After-layout entries for all 16 characters, reached by SerectChara through charasaf.
	/// </summary>
	public GameObject sentaku1af;
	public GameObject sentaku2af;
	public GameObject sentaku3af;
	public GameObject sentaku4af;
	public GameObject sentaku5af;
	public GameObject sentaku6af;
	public GameObject sentaku7af;
	public GameObject sentaku8af;
	public GameObject sentaku9af;
	public GameObject sentaku10af;
	public GameObject sentaku11af;
	public GameObject sentaku12af;
	public GameObject sentaku13af;
	public GameObject sentaku14af;
	public GameObject sentaku15af;
	public GameObject sentaku16af;

	/// <summary>
	/// One per character; selcha shows only the selected character's kosu_s object.
	/// </summary>
	public GameObject kosu_s1;
	public GameObject kosu_s2;
	public GameObject kosu_s3;
	public GameObject kosu_s4;
	public GameObject kosu_s5;
	public GameObject kosu_s6;
	public GameObject kosu_s7;
	public GameObject kosu_s8;
	public GameObject kosu_s9;
	public GameObject kosu_s10;
	public GameObject kosu_s11;
	public GameObject kosu_s12;
	public GameObject kosu_s13;
	public GameObject kosu_s14;
	public GameObject kosu_s15;
	public GameObject kosu_s16;
	
	/// <summary>
	/// One per character; selcha shows all of these except the selected character's, which it
	/// hides.
	/// </summary>
	public GameObject kosu_t1;
	public GameObject kosu_t2;
	public GameObject kosu_t3;
	public GameObject kosu_t4;
	public GameObject kosu_t5;
	public GameObject kosu_t6;
	public GameObject kosu_t7;
	public GameObject kosu_t8;
	public GameObject kosu_t9;
	public GameObject kosu_t10;
	public GameObject kosu_t11;
	public GameObject kosu_t12;
	public GameObject kosu_t13;
	public GameObject kosu_t14;
	public GameObject kosu_t15;
	public GameObject kosu_t16;



	/// <summary>
	/// Root objects of the two layouts; Start shows exactly one of them.
	/// </summary>
	public GameObject befor;
	public GameObject after;
	/// <summary>
	/// True when the after layout is shown; decides which entry array selcha clears.
	/// </summary>
	bool after_f=false;

	
	/// <summary>
	/// Sizes match the field counts: 15 before entries and 16 after entries.
	/// </summary>
	GameObject[] charas = new GameObject[15];
	GameObject[] charasaf = new GameObject[16];


	/// <summary>
	/// Every slot must be assigned in the inspector, because selcha calls SetActive and reads name
	/// on each element.
	/// </summary>
	GameObject[] kost = new GameObject[16];
	GameObject[] koss = new GameObject[16];

	void Start () {
		score_t = GameObject.Find ("score").GetComponent<score_total>();
		// Only yomei_lv 14 or 15 selects the after layout; 13 or 16 gives the before layout.
		if(score_t.yomei_lv==14 || score_t.yomei_lv==15){
			befor.SetActive(false);
			after.SetActive(true);
			after_f=true;
		}else{
			befor.SetActive(true);
			after.SetActive(false);
			after_f=false;
		}


	// Array order must match SerectChara: index n holds the object for character n, so charas[3]
	// is sentaku4.
	charas[0] = sentaku1;
	charas[1] = sentaku2;
	charas[2] = sentaku3;
	charas[3] = sentaku4;
	charas[4] = sentaku5;
	charas[5] = sentaku6;
	charas[6] = sentaku7;
	charas[7] = sentaku8;
	charas[8] = sentaku9;
	charas[9] = sentaku10;
	charas[10] = sentaku11;
	charas[11] = sentaku12;
	charas[12] = sentaku13;
	charas[13] = sentaku14;
	charas[14] = sentaku15;
	charasaf[0] = sentaku1af;
	charasaf[1] = sentaku2af;
	charasaf[2] = sentaku3af;
	charasaf[3] = sentaku4af;
	charasaf[4] = sentaku5af;
	charasaf[5] = sentaku6af;
	charasaf[6] = sentaku7af;
	charasaf[7] = sentaku8af;
	charasaf[8] = sentaku9af;
	charasaf[9] = sentaku10af;
	charasaf[10] = sentaku11af;
	charasaf[11] = sentaku12af;
	charasaf[12] = sentaku13af;
	charasaf[13] = sentaku14af;
	charasaf[14] = sentaku15af;
	charasaf[15] = sentaku16af;
	
	// kost and koss are filled the same way, but selcha matches their elements by GameObject name,
	// so the scene objects must keep the names kosu_t1 to kosu_t16 and kosu_s1 to kosu_s16.
	kost[0] = kosu_t1;
	kost[1] = kosu_t2;
	kost[2] = kosu_t3;
	kost[3] = kosu_t4;
	kost[4] = kosu_t5;
	kost[5] = kosu_t6;
	kost[6] = kosu_t7;
	kost[7] = kosu_t8;
	kost[8] = kosu_t9;
	kost[9] = kosu_t10;
	kost[10] = kosu_t11;
	kost[11] = kosu_t12;
	kost[12] = kosu_t13;
	kost[13] = kosu_t14;
	kost[14] = kosu_t15;
	kost[15] = kosu_t16;
	koss[0] = kosu_s1;
	koss[1] = kosu_s2;
	koss[2] = kosu_s3;
	koss[3] = kosu_s4;
	koss[4] = kosu_s5;
	koss[5] = kosu_s6;
	koss[6] = kosu_s7;
	koss[7] = kosu_s8;
	koss[8] = kosu_s9;
	koss[9] = kosu_s10;
	koss[10] = kosu_s11;
	koss[11] = kosu_s12;
	koss[12] = kosu_s13;
	koss[13] = kosu_s14;
	koss[14] = kosu_s15;
	koss[15] = kosu_s16;

	   // Runs last, after every array is filled, since selcha iterates them.
	   selcha();
	}
	
	void Update () {
		
	}

	public void selcha(){

		// Only the array of the visible layout is cleared; the other layout's entries keep their
		// current state.
		if(!after_f){
			foreach(GameObject sentaku in charas){
			sentaku.SetActive(false);
			}
		}else{
			foreach(GameObject sentaku in charasaf){
				sentaku.SetActive(false);
			}
		}

		// SerectChara n turns on entry n+1 of each set. Outside 0 to 15 no case matches: the
		// cleared entries stay hidden and kost and koss keep their state.
		switch(score_t.SerectChara){
		// Every case follows this pattern: sentaku1 and sentaku1af on, every kosu_t on except
		// kosu_t1, and only kosu_s1 on.
		case 0:
			sentaku1.SetActive(true);
			sentaku1af.SetActive(true);
			// The name match hides just this character's kosu_t; the other 15 are shown, and if no
			// name matches, all 16 end up shown.
			foreach(GameObject ko in kost){
				if(ko.name=="kosu_t1"){
					ko.SetActive(false);
				}else{
					ko.SetActive(true);
				}
			}
			
		// Inverse of the loop above: among the 16, only kosu_s1 stays active.
		foreach(GameObject ko in koss){
				if(ko.name=="kosu_s1"){
					ko.SetActive(true);
				}else{
					ko.SetActive(false);
				}
			}
			break;

		case 1:
			sentaku2.SetActive(true);
			sentaku2af.SetActive(true);
			foreach(GameObject ko in kost){
				if(ko.name=="kosu_t2"){
					ko.SetActive(false);
				}else{
					ko.SetActive(true);
				}
			}
			
			foreach(GameObject ko in koss){
				if(ko.name=="kosu_s2"){
					ko.SetActive(true);
				}else{
					ko.SetActive(false);
				}
			}
			break;
			
		case 2:
			sentaku3.SetActive(true);
			sentaku3af.SetActive(true);
			foreach(GameObject ko in kost){
				if(ko.name=="kosu_t3"){
					ko.SetActive(false);
				}else{
					ko.SetActive(true);
				}
			}
			
			foreach(GameObject ko in koss){
				if(ko.name=="kosu_s3"){
					ko.SetActive(true);
				}else{
					ko.SetActive(false);
				}
			}
			break;
			
		case 3:
			sentaku4.SetActive(true);
			sentaku4af.SetActive(true);
			foreach(GameObject ko in kost){
				if(ko.name=="kosu_t4"){
					ko.SetActive(false);
				}else{
					ko.SetActive(true);
				}
			}
			
			foreach(GameObject ko in koss){
				if(ko.name=="kosu_s4"){
					ko.SetActive(true);
				}else{
					ko.SetActive(false);
				}
			}
			break;
			
		case 4:
			sentaku5.SetActive(true);
			sentaku5af.SetActive(true);
			foreach(GameObject ko in kost){
				if(ko.name=="kosu_t5"){
					ko.SetActive(false);
				}else{
					ko.SetActive(true);
				}
			}
			
			foreach(GameObject ko in koss){
				if(ko.name=="kosu_s5"){
					ko.SetActive(true);
				}else{
					ko.SetActive(false);
				}
			}
			break;
		case 5:
			sentaku6.SetActive(true);
			sentaku6af.SetActive(true);
			foreach(GameObject ko in kost){
				if(ko.name=="kosu_t6"){
					ko.SetActive(false);
				}else{
					ko.SetActive(true);
				}
			}
			
			foreach(GameObject ko in koss){
				if(ko.name=="kosu_s6"){
					ko.SetActive(true);
				}else{
					ko.SetActive(false);
				}
			}
			break;
			
		case 6:
			sentaku7.SetActive(true);
			sentaku7af.SetActive(true);
			foreach(GameObject ko in kost){
				if(ko.name=="kosu_t7"){
					ko.SetActive(false);
				}else{
					ko.SetActive(true);
				}
			}
			
			foreach(GameObject ko in koss){
				if(ko.name=="kosu_s7"){
					ko.SetActive(true);
				}else{
					ko.SetActive(false);
				}
			}
			break;
			
		// With SerectChara 7, sentaku8 and sentaku8af are turned on, kosu_t8 is hidden while the
		// other 15 are shown, and kosu_s8 is the only kosu_s shown.
		case 7:
			sentaku8.SetActive(true);
			sentaku8af.SetActive(true);
			foreach(GameObject ko in kost){
				if(ko.name=="kosu_t8"){
					ko.SetActive(false);
				}else{
					ko.SetActive(true);
				}
			}
			
			foreach(GameObject ko in koss){
				if(ko.name=="kosu_s8"){
					ko.SetActive(true);
				}else{
					ko.SetActive(false);
				}
			}
			break;
			
		case 8:
			sentaku9.SetActive(true);
			sentaku9af.SetActive(true);
			foreach(GameObject ko in kost){
				if(ko.name=="kosu_t9"){
					ko.SetActive(false);
				}else{
					ko.SetActive(true);
				}
			}
			
			foreach(GameObject ko in koss){
				if(ko.name=="kosu_s9"){
					ko.SetActive(true);
				}else{
					ko.SetActive(false);
				}
			}
			break;
			
		case 9:
			sentaku10.SetActive(true);
			sentaku10af.SetActive(true);
			foreach(GameObject ko in kost){
				if(ko.name=="kosu_t10"){
					ko.SetActive(false);
				}else{
					ko.SetActive(true);
				}
			}
			
			foreach(GameObject ko in koss){
				if(ko.name=="kosu_s10"){
					ko.SetActive(true);
				}else{
					ko.SetActive(false);
				}
			}
			break;
		case 10:
			sentaku11.SetActive(true);
			sentaku11af.SetActive(true);
			foreach(GameObject ko in kost){
				if(ko.name=="kosu_t11"){
					ko.SetActive(false);
				}else{
					ko.SetActive(true);
				}
			}
			
			foreach(GameObject ko in koss){
				if(ko.name=="kosu_s11"){
					ko.SetActive(true);
				}else{
					ko.SetActive(false);
				}
			}
			break;
			
		case 11:
			sentaku12.SetActive(true);
			sentaku12af.SetActive(true);
			foreach(GameObject ko in kost){
				if(ko.name=="kosu_t12"){
					ko.SetActive(false);
				}else{
					ko.SetActive(true);
				}
			}
			
			foreach(GameObject ko in koss){
				if(ko.name=="kosu_s12"){
					ko.SetActive(true);
				}else{
					ko.SetActive(false);
				}
			}
			break;
			
		case 12:
			sentaku13.SetActive(true);
			sentaku13af.SetActive(true);
			foreach(GameObject ko in kost){
				if(ko.name=="kosu_t13"){
					ko.SetActive(false);
				}else{
					ko.SetActive(true);
				}
			}
			
			foreach(GameObject ko in koss){
				if(ko.name=="kosu_s13"){
					ko.SetActive(true);
				}else{
					ko.SetActive(false);
				}
			}
			break;
			
		case 13:
			sentaku14.SetActive(true);
			sentaku14af.SetActive(true);
			foreach(GameObject ko in kost){
				if(ko.name=="kosu_t14"){
					ko.SetActive(false);
				}else{
					ko.SetActive(true);
				}
			}
			
			foreach(GameObject ko in koss){
				if(ko.name=="kosu_s14"){
					ko.SetActive(true);
				}else{
					ko.SetActive(false);
				}
			}
			break;
			
		case 14:
			sentaku15.SetActive(true);
			sentaku15af.SetActive(true);
			foreach(GameObject ko in kost){
				if(ko.name=="kosu_t15"){
					ko.SetActive(false);
				}else{
					ko.SetActive(true);
				}
			}
			
			foreach(GameObject ko in koss){
				if(ko.name=="kosu_s15"){
					ko.SetActive(true);
				}else{
					ko.SetActive(false);
				}
			}
			break;
			
		// Character 15 has no before entry, so only sentaku16af is turned on; in the before layout
		// no entry of charas is active afterward.
		case 15:
			sentaku16af.SetActive(true);
			foreach(GameObject ko in kost){
				if(ko.name=="kosu_t16"){
					ko.SetActive(false);
				}else{
					ko.SetActive(true);
				}
			}
			
			foreach(GameObject ko in koss){
				if(ko.name=="kosu_s16"){
					ko.SetActive(true);
				}else{
					ko.SetActive(false);
				}
			}
			break;
		}

	}


}
