using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level1_Unlocker : MonoBehaviour {
	public Level1_Unlocker () {
	}
														
	/// <summary>
	/// Unity runs this as a coroutine. Only an object tagged Player saves progress, and the
	/// 2-second wait only delays the return to MainMenu.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter (Collider other) { 
		if (other.gameObject.tag == "Player") {
			// The menu opens stage 2 only when SavedLevel1 is exactly 1, so this value has to stay
			// 1.
			PlayerPrefs.SetInt("SavedLevel1", 1);
			Debug.Log("SavedLevel = 1");
			yield return new WaitForSeconds (2f);
			Application.LoadLevel ("MainMenu"); 										//---/___Salva o level 1, avisa no debug log, espera 2 segundos e volta para o menu
		}
	}

	public virtual void Main () {
	}
}
