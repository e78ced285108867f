/*
 * Fades, enlarges and slides an object toward x = -20 with iTween, then destroys it.
 */
using UnityEngine;

public class EffectAlpha : MonoBehaviour {
	void OnEnable(){
		Color color = GetComponent<Renderer> ().material.color;
		color.a = 0.9f;
		GetComponent<Renderer> ().material.color = color;
	}
	// Use this for initialization
	void Start () {

		iTween.MoveTo (this.gameObject, iTween.Hash ("x", -20, "time", 80));
		iTween.ScaleTo(this.gameObject, iTween.Hash ("y", 2, "x", 2, "time", 20));
		iTween.FadeTo(this.gameObject, iTween.Hash ("alpha", 0, "time", 0.5));

	}
	
	// Update is called once per frame
	void Update () {
		// Any start x above -20 passes, so destruction follows one second after the first frame.
		if (transform.position.x >=-20) {
			Destroy (this.gameObject,1);
		}
	}
}
