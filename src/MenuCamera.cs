using UnityEngine;

/// <summary>
/// While enabled with _rotateAround set, turns the camera around the target (the drums) by speed
/// degrees a second. mee is set in Awake, so ThemeSelection can reach it a frame after its Start.
/// </summary>
public class MenuCamera : MonoBehaviour {

	public static MenuCamera mee;
	public bool _rotateAround;
	public Transform target;
	public float speed = 10f;

	void Awake () {
		mee = this;
	}

	void Update () {
		if (_rotateAround)
			transform.RotateAround (target.position, Vector3.up, speed * Time.deltaTime);
	}
}
