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
		if (_rotateAround) {
			float turn = speed * Time.deltaTime;
			float cos = (float)System.Math.Cos (turn * System.Math.PI / 180), sin = (float)System.Math.Sin (turn * System.Math.PI / 180);
			// Turns the camera's offset from the target about the vertical axis, and the camera with it.
			Vector3 offset = transform.position - target.position;
			transform.position = target.position + new Vector3 (offset.x * cos + offset.z * sin, offset.y, offset.z * cos - offset.x * sin);
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y + turn, transform.eulerAngles.z);
		}
	}
}
