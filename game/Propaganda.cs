using UnityEngine;

[System.Serializable]
public class Propaganda : MonoBehaviour {
	public Propaganda () {
	}

	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit; 													//---\_________Faz com que ao clicar no Ir, a URL desejada abra
			if (Physics.Raycast (ray, out hit, 20)) {
				// Only a collider named Ir opens the store page, and only when it is within 20
				// units of the main camera.
				if (hit.collider.name == "Ir") Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app");
			}
		}
	}
	public virtual void Main () {
	}
}
