using UnityEngine;
using UnityEngine.UI;

public class FadeWithCanvas : MonoBehaviour {
	public Image btn ;
	float fade = 0;
	// Use this for initialization

	void OnEnable(){
		// Runs before Start, so the five-second fade begins fully transparent.
		btn.CrossFadeAlpha (0f,0f,false);
	}
	void Start () {
		btn.CrossFadeAlpha (1,5f, false);
	}

	// Update is called once per frame
	void Update () {
	}
}
