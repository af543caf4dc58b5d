/*
 * Erases every PlayerPrefs key, saved level progress included, when this component starts.
 */
using UnityEngine;

[System.Serializable]
public class DeleteAllPrefs : MonoBehaviour {
	public string Attention = string.Empty;

	public virtual void Start () {
		PlayerPrefs.DeleteAll ();
	}

	public virtual void Main () {
	}
}
