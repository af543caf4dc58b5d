/*
 * Drives the level-select menu. Start loads each level's saved progress flag from PlayerPrefs into
 * the levelReached fields. Update then uses those flags every frame to show either the Aberto or
 * the Fechado model of each level and to enable or disable its click collider. A click is resolved
 * by a raycast from the main camera, and the name of the collider hit picks which scene to load,
 * so only levels whose collider is active can be entered. The flags are written elsewhere; for
 * example, Level1_Unlocker stores 1 under SavedLevel1, the exact value Update checks for.
 */
using UnityEngine;

[System.Serializable]
public class MenuLevelLock : MonoBehaviour {
	/// <summary>
	/// Paired models per level: Aberto is activated in the open branch and Fechado in the closed
	/// branch. Every pair must be assigned in the scene, since Update dereferences each one without
	/// a null check.
	/// </summary>
	public GameObject level1Aberto;
	public GameObject level1Fechado;
	public GameObject level2Aberto;
	public GameObject level2Fechado;												//--\___Defini nomes e inicializa os objetos
	public GameObject level3Aberto;
	public GameObject level3Fechado;
	public GameObject level4Aberto;
	public GameObject level4Fechado;
	public GameObject level5Aberto;
	public GameObject level5Fechado;
	public GameObject level6Aberto;
	public GameObject level6Fechado;
	public GameObject level7Aberto;
	public GameObject level7Fechado;
	public GameObject level8Aberto;
	public GameObject level8Fechado;
	public GameObject level9Aberto;
	public GameObject level9Fechado;
	public GameObject level10Aberto;
	public GameObject level10Fechado;
	public GameObject level11Aberto;
	public GameObject level11Fechado;
	public GameObject level12Aberto;
	public GameObject level12Fechado;
	public GameObject level13Aberto;
	public GameObject level13Fechado;
	public GameObject level14Aberto;
	public GameObject level14Fechado;
	public GameObject level15Aberto;
	public GameObject level15Fechado;
	public GameObject level16Aberto;
	public GameObject level16Fechado;
	public GameObject level17Aberto;
	public GameObject level17Fechado;
	public GameObject level18Aberto;
	public GameObject level18Fechado;
	
	/// <summary>
	/// Objects carrying each level's clickable collider; deactivating one removes it from raycasts,
	/// which is what stops a locked level from being chosen. The click handler matches on the
	/// collider's name, not on these references.
	/// </summary>
	public GameObject level1Collider;
	public GameObject level2Collider;
	public GameObject level3Collider;
	public GameObject level4Collider;
	public GameObject level5Collider;
	public GameObject level6Collider;
	public GameObject level7Collider;
	public GameObject level8Collider;
	public GameObject level9Collider;
	public GameObject level10Collider;
	public GameObject level11Collider;
	public GameObject level12Collider;
	public GameObject level13Collider;
	public GameObject level14Collider;
	public GameObject level15Collider;
	public GameObject level16Collider;
	public GameObject level17Collider;
	public GameObject level18Collider;

	
	
	/// <summary>
	/// Saved progress flags, one per SavedLevelN key. Being public they appear in the inspector,
	/// but Start overwrites them, so inspector values matter only until then.
	/// </summary>
	public int levelReached1;
	public int levelReached2;
	public int levelReached3;
	public int levelReached4;
	public int levelReached5;
	public int levelReached6;
	public int levelReached7;
	public int levelReached8;
	public int levelReached9;
	public int levelReached10;
	public int levelReached11;
	public int levelReached12;
	public int levelReached13;
	public int levelReached14;
	public int levelReached15;
	public int levelReached16;
	public int levelReached17;
	public int levelReached18;

	public MenuLevelLock () {
	}

	/// <summary>
	/// Reapplies the lock state every frame rather than once, then handles clicks. Each flag
	/// levelReachedN controls level N+1: the value N opens it, 0 closes it, and any other value
	/// matches neither branch, leaving those objects as they already were.
	/// </summary>
	public virtual void Update () {
		
		// Level 1 is open in both branches; this flag only decides level 2. Example: with no
		// SavedLevel1 key the flag is 0, so level 2 shows its Fechado model and its collider is
		// off.
		if (levelReached1 == 1) {
			level1Aberto.active = true;
			level1Fechado.active = false;
			level1Collider.active = true;
			level2Aberto.active = true;
			level2Fechado.active = false;
			level2Collider.active = true;							//------\___Aqui eu faço com que os Models e Colliders de level - abertos fiquem ativos ou nao e o de level + abertos ou nao
		} else if (levelReached1 == 0) {
			level1Aberto.active = true;
			level1Fechado.active = false;
			level1Collider.active = true;
			level2Aberto.active = false;
			level2Fechado.active = true;
			level2Collider.active = false;			                //---\____dependendo do valor da PlayerPrefs ativa na primeira ordem
		}

		// Same pattern for level 3: SavedLevel2 must hold exactly 2, as Level2_Unlocker writes; a
		// stored 1 here would match neither branch and leave level 3 untouched.
		if (levelReached2 == 2) {
			level3Aberto.active = true;
			level3Fechado.active = false;
			level3Collider.active = true;							//----\____Aqui ativa level03 na segunda ordem
		} else if (levelReached2 == 0) {
			level3Aberto.active = false;
			level3Fechado.active = true;
			level3Collider.active = false;
		} 

		// Level 4 opens only when SavedLevel3 holds 3, the value Level3_Unlocker saves.
		if (levelReached3 == 3) {
			level4Aberto.active = true;
			level4Fechado.active = false;
			level4Collider.active = true;							//----\____Aqui ativa level04 na terceira ordem
		} else if (levelReached3 == 0) {
			level4Aberto.active = false;
			level4Fechado.active = true;
			level4Collider.active = false;
		} 
		
		// From here the pattern repeats, each flag compared with its own level number to decide
		// the next level.
		if (levelReached4 == 4) {
			level5Aberto.active = true;
			level5Fechado.active = false;
			level5Collider.active = true;							//----\____Aqui ativa level05 na quarta ordem
		} else if (levelReached4 == 0) {
			level5Aberto.active = false;
			level5Fechado.active = true;
			level5Collider.active = false;
		} 

		if (levelReached5 == 5) {
			level6Aberto.active = true;
			level6Fechado.active = false;
			level6Collider.active = true;							//----\____Aqui ativa level06 na quinta ordem
		} else if (levelReached5 == 0) {
			level6Aberto.active = false;
			level6Fechado.active = true;
			level6Collider.active = false;
		} 

		if (levelReached6 == 6) {
			level7Aberto.active = true;
			level7Fechado.active = false;
			level7Collider.active = true;							//----\____Aqui ativa level07 na sexta ordem
		} else if (levelReached6 == 0) {
			level7Aberto.active = false;
			level7Fechado.active = true;
			level7Collider.active = false;
		} 

		if (levelReached7 == 7) {
			level8Aberto.active = true;
			level8Fechado.active = false;
			level8Collider.active = true;							//----\____Aqui ativa level08 na setima ordem
		} else if (levelReached7 == 0) {
			level8Aberto.active = false;
			level8Fechado.active = true;
			level8Collider.active = false;
		} 

		if (levelReached8 == 8) {
			level9Aberto.active = true;
			level9Fechado.active = false;
			level9Collider.active = true;							//----\____Aqui ativa level09 na oitava ordem
		} else if (levelReached8 == 0) {
			level9Aberto.active = false;
			level9Fechado.active = true;
			level9Collider.active = false;
		} 

		if (levelReached9 == 9) {
			level10Aberto.active = true;
			level10Fechado.active = false;
			level10Collider.active = true;							//----\____Aqui ativa level10 na nona ordem
		} else if (levelReached9 == 0) {
			level10Aberto.active = false;
			level10Fechado.active = true;
			level10Collider.active = false;
		} 

		if (levelReached10 == 10) {
			level11Aberto.active = true;
			level11Fechado.active = false;
			level11Collider.active = true;							//----\____Aqui ativa level11 na decima ordem
		} else if (levelReached10 == 0) {
			level11Aberto.active = false;
			level11Fechado.active = true;
			level11Collider.active = false;
		} 

		if (levelReached11 == 11) {
			level12Aberto.active = true;
			level12Fechado.active = false;
			level12Collider.active = true;							//----\____Aqui ativa level12 na decima primeira ordem
		} else if (levelReached11 == 0) {
			level12Aberto.active = false;
			level12Fechado.active = true;
			level12Collider.active = false;
		} 

		if (levelReached12 == 12) {
			level13Aberto.active = true;
			level13Fechado.active = false;
			level13Collider.active = true;							//----\____Aqui ativa level13 na decima segunda ordem
		} else if (levelReached12 == 0) {
			level13Aberto.active = false;
			level13Fechado.active = true;
			level13Collider.active = false;
		} 

		if (levelReached13 == 13) {
			level14Aberto.active = true;
			level14Fechado.active = false;
			level14Collider.active = true;							//----\____Aqui ativa level14 na decima terceira ordem
		} else if (levelReached13 == 0) {
			level14Aberto.active = false;
			level14Fechado.active = true;
			level14Collider.active = false;
		} 

		if (levelReached14 == 14) {
			level15Aberto.active = true;
			level15Fechado.active = false;
			level15Collider.active = true;							//----\____Aqui ativa level15 na decima quarta ordem
		} else if (levelReached14 == 0) {
			level15Aberto.active = false;
			level15Fechado.active = true;
			level15Collider.active = false;
		} 

		if (levelReached15 == 15) {
			level16Aberto.active = true;
			level16Fechado.active = false;
			level16Collider.active = true;							//----\____Aqui ativa level16 na decima quinta ordem
		} else if (levelReached15 == 0) {
			level16Aberto.active = false;
			level16Fechado.active = true;
			level16Collider.active = false;
		} 

		if (levelReached16 == 16) {
			level17Aberto.active = true;
			level17Fechado.active = false;
			level17Collider.active = true;							//----\____Aqui ativa level17 na decima sexta ordem
		} else if (levelReached16 == 0) {
			level17Aberto.active = false;
			level17Fechado.active = true;
			level17Collider.active = false;
		} 

		// The last check: levelReached17 decides level 18, the highest level this menu shows or
		// hides.
		if (levelReached17 == 17) {
			level18Aberto.active = true;
			level18Fechado.active = false;
			level18Collider.active = true;							//----\____Aqui ativa level18 na decima setima ordem
		} else if (levelReached17 == 0) {
			level18Aberto.active = false;
			level18Fechado.active = true;
			level18Collider.active = false;
		} 


		// Only the frame the left button goes down counts, so holding it does not retrigger a
		// load. Camera.main must exist, as it is used without a check.
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;

			// The ray stops at 20 units, so level colliders farther than that from the camera
			// cannot be clicked. Colliders on inactive objects are not hit, so a locked level's
			// collider never triggers a load.
			if (Physics.Raycast (ray, out hit, 20)) {
				// Names are compared with fixed strings, so renaming a collider object in the
				// scene breaks its link. Each match loads the scene named Lv_N with the same N.
				if (hit.collider.name == "Level1Collider") Application.LoadLevel ("Lv_1"); 
				if (hit.collider.name == "Level2Collider") Application.LoadLevel ("Lv_2");
				if (hit.collider.name == "Level3Collider") Application.LoadLevel ("Lv_3");
				if (hit.collider.name == "Level4Collider") Application.LoadLevel ("Lv_4");
				if (hit.collider.name == "Level5Collider") Application.LoadLevel ("Lv_5");
				if (hit.collider.name == "Level6Collider") Application.LoadLevel ("Lv_6");
				if (hit.collider.name == "Level7Collider") Application.LoadLevel ("Lv_7");
				if (hit.collider.name == "Level8Collider") Application.LoadLevel ("Lv_8");
				if (hit.collider.name == "Level9Collider") Application.LoadLevel ("Lv_9");
				if (hit.collider.name == "Level10Collider") Application.LoadLevel ("Lv_10");
				if (hit.collider.name == "Level11Collider") Application.LoadLevel ("Lv_11");
				if (hit.collider.name == "Level12Collider") Application.LoadLevel ("Lv_12");
				if (hit.collider.name == "Level13Collider") Application.LoadLevel ("Lv_13");
				if (hit.collider.name == "Level14Collider") Application.LoadLevel ("Lv_14");
				if (hit.collider.name == "Level15Collider") Application.LoadLevel ("Lv_15");			//--------------\	Faz com que os levels joguem a outra cena dependendo de quem foi o collider que a pessoa uso
				if (hit.collider.name == "Level16Collider") Application.LoadLevel ("Lv_16");
				if (hit.collider.name == "Level17Collider") Application.LoadLevel ("Lv_17");
				if (hit.collider.name == "Level18Collider") Application.LoadLevel ("Lv_18");
			}
		}
		
		
		
	}
	
	/// <summary>
	/// Runs before the first Update, so the flags are loaded before any lock state is applied.
	/// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved progress every level beyond
	/// the first reads as closed. The flags are read only here, so progress saved later is not
	/// picked up while this component lives.
	/// </summary>
	public virtual void Start () {
		levelReached1 = PlayerPrefs.GetInt ("SavedLevel1");
		levelReached2 = PlayerPrefs.GetInt ("SavedLevel2");
		levelReached3 = PlayerPrefs.GetInt ("SavedLevel3");
		levelReached4 = PlayerPrefs.GetInt ("SavedLevel4");
		levelReached5 = PlayerPrefs.GetInt ("SavedLevel5");
		levelReached6 = PlayerPrefs.GetInt ("SavedLevel6");
		levelReached7 = PlayerPrefs.GetInt ("SavedLevel7");
		levelReached8 = PlayerPrefs.GetInt ("SavedLevel8");
		levelReached9 = PlayerPrefs.GetInt ("SavedLevel9");
		levelReached10 = PlayerPrefs.GetInt ("SavedLevel10");
		levelReached11 = PlayerPrefs.GetInt ("SavedLevel11");
		levelReached12 = PlayerPrefs.GetInt ("SavedLevel12");
		levelReached13 = PlayerPrefs.GetInt ("SavedLevel13");
		levelReached14 = PlayerPrefs.GetInt ("SavedLevel14");											//-------------\	Pega o progresso da PlayerPrefs for each Level
		levelReached15 = PlayerPrefs.GetInt ("SavedLevel15");
		levelReached16 = PlayerPrefs.GetInt ("SavedLevel16");
		levelReached17 = PlayerPrefs.GetInt ("SavedLevel17");
		levelReached18 = PlayerPrefs.GetInt ("SavedLevel18");
	}
}
