using UnityEngine;

public class MenuSound : MonoBehaviour {

    public static MenuSound mee;

    public AudioSource mAudioSource;

    public AudioClip[] mAudioClip;

    // Use this for initialization
    void Start () {
        mee=this;
        PlayMenuSound();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnEnable()
    {
        Debug.Log("enableMenuSound");
    }

    public void PlayMenuSound()
    {
        // Integer Random.Range excludes the upper bound, so every clip can be picked; an empty
        // array throws.
        mAudioSource.clip=mAudioClip[Random.Range(0,mAudioClip.Length)];
        mAudioSource.Play();
    }
}
