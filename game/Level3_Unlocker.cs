using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level3_Unlocker : MonoBehaviour {
	public Level3_Unlocker () {
	}
														
	/// <summary>
	/// Unity runs this as a coroutine. Only an object tagged Player saves progress and returns to
	/// MainMenu after 2 seconds.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter (Collider other) { 
		if (other.gameObject.tag == "Player") {
			// The menu opens stage 4 only when SavedLevel3 is exactly 3, so this value has to stay
			// 3.
			PlayerPrefs.SetInt("SavedLevel3", 3);
			Debug.Log("SavedLevel = 3");
			yield return new WaitForSeconds (2f);
			Application.LoadLevel ("MainMenu"); 										//---/___Salva o level 3, avisa no debug log, espera 2 segundos e volta para o menu
		}
	}

	public virtual void Main () {
	}
}
