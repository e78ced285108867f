/*
 * On Start, begins two endless pingPong scale tweens that move d1 and d2 back and forth between
 * their current scale and the configured x/y scale. Each tween uses its own time, delay and ease
 * type.
 */
using UnityEngine;

public class TablaAnim : MonoBehaviour {

    public GameObject d1;
    public GameObject d2;
    public iTween.EaseType effectTypeD1;
    public iTween.EaseType effectTypeD2;

    /// <summary>
    /// Editing these after Start has no effect, because the tweens are created only once.
    /// </summary>
    public float d1_ScaleX = 0.9f;
    public float d1_ScaleY = 0.8f;
    public float d1_Time = 0.05f;
    public float d1_Delay = 0.05f;

    public float d2_ScaleX = 0.9f;
    public float d2_ScaleY = 0.8f;
    public float d2_Time = 0.05f;
    public float d2_Delay = 0.05f;
    // Use this for initialization
    void Start()
    {
        iTween.ScaleTo(d1, iTween.Hash("x", d1_ScaleX, "y", d1_ScaleY, "time", d1_Time, "delay", d1_Delay, "easetype", effectTypeD1, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(d2, iTween.Hash("x", d2_ScaleX, "y", d2_ScaleY, "time", d2_Time, "delay", d2_Delay, "easetype", effectTypeD2, "looptype", iTween.LoopType.pingPong));
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
