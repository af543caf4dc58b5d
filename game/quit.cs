using UnityEngine;

public class quit : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick(){
		// Application.Quit has no effect inside the Unity editor.
		Application.Quit();
		}
}
