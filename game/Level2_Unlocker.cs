using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level2_Unlocker : MonoBehaviour {
	public Level2_Unlocker () {
	}
														
	/// <summary>
	/// Unity runs this as a coroutine. Only an object tagged Player saves progress and returns to
	/// MainMenu after 2 seconds.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter (Collider other) { 
		if (other.gameObject.tag == "Player") {
			// The menu opens stage 3 only when SavedLevel2 is exactly 2, so this value has to stay
			// 2.
			PlayerPrefs.SetInt("SavedLevel2", 2);
			Debug.Log("SavedLevel = 2");
			yield return new WaitForSeconds (2f);
			Application.LoadLevel ("MainMenu"); 										//---/___Salva o level 2, avisa no debug log, espera 2 segundos e volta para o menu
		}
	}

	public virtual void Main () {
	}
}
