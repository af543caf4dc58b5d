using UnityEngine;

[System.Serializable]
public class Passar_Menu : MonoBehaviour {
	public Passar_Menu () {
	}

	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;

			if (Physics.Raycast (ray, out hit, 20)) {
					if (hit.collider.name == "Pra_Frente_Menu_1_Collider") {
						animation.Play("Botao_Frente_1");
						audio.Play(); 											//-----------\___Faz a detecção do collider e faz a animation desijada para cada um dos casos

				}
				if (hit.collider.name == "Pra_Traz_Menu_2_Collider") {
					animation.Play("Botao_Traz_1");
					audio.Play();
				}																			//-------------\___Faz a detecção do collider e faz a animation desijada para cada um dos casos
			}
		}
	}
	public virtual void Main () {
	}
}
