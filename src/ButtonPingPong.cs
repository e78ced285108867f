/*
 * One second after start, pulses this object's scale between its current size and 1.1 forever with
 * elastic easing.
 */
using UnityEngine;

public class ButtonPingPong : MonoBehaviour
{

	void Start ()
	{
		Invoke ("PingPong", 1f);
	}

	void PingPong ()
	{
		iTween.ScaleTo (this.gameObject, iTween.Hash ("x", 1.1, "y", 1.1, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.easeInElastic));
	}
}
