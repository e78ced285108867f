/*
 * Plays one of ten assigned clips through a single AudioSource and keeps ten play buttons, found
 * by name in the scene, in step with it. Each song method hides the play button of its own song,
 * swaps the source to that clip and starts it, then re-shows the other nine buttons. Each pause
 * method re-shows its own button and stops the source. Because there is one source, starting a
 * song replaces whatever was playing, and Start must run first since it fills in the button
 * references.
 */
using UnityEngine;

public class SongsSelectionHolder : MonoBehaviour {

    /// <summary>
    /// Overwritten in Start with the AudioSource on this same GameObject, so one must be attached
    /// there; an inspector value is not kept.
    /// </summary>
    public AudioSource myAudioSource;

    public AudioClip song1;
    public AudioClip song2;
    public AudioClip song3;
    public AudioClip song4;
    public AudioClip song5;
    public AudioClip song6;
    public AudioClip song7;
    public AudioClip song8;
    public AudioClip song9;
    public AudioClip song10;

    public int index;

    public Sprite playBtn;
    public Sprite pauseBtn;
    
    /// <summary>
    /// Filled only by the lookups in Start; they stay null until then.
    /// </summary>
    GameObject play1;
    GameObject play2;
    GameObject play3;
    GameObject play4;
    GameObject play5;
    GameObject play6;
    GameObject play7;
    GameObject play8;
    GameObject play9;
    GameObject play10;

    /// <summary>
    /// Assigned in Start, so it is null before that runs; with several instances the last to start
    /// wins.
    /// </summary>
    public static SongsSelectionHolder mee;

    // Use this for initialization
    void Start () {
        mee = this;
        myAudioSource = GetComponent<AudioSource>();
        // GameObject.Find returns only active objects, so Play1 to Play10 must exist and be active
        // when Start runs. Any that are not stay null, and the SetActive calls on them throw
        // NullReferenceException.
        play1 = GameObject.Find("Play1");
        play2 = GameObject.Find("Play2");
        play3 = GameObject.Find("Play3");
        play4 = GameObject.Find("Play4");
        play5 = GameObject.Find("Play5");
        play6 = GameObject.Find("Play6");
        play7 = GameObject.Find("Play7");
        play8 = GameObject.Find("Play8");
        play9 = GameObject.Find("Play9");
        play10 = GameObject.Find("Play10");
        // Only the first three buttons are switched on here; the other seven keep the active state
        // the scene gave them until a song method or ActiveAllSoundPlayButtons runs.
        play1.SetActive(true);
        play2.SetActive(true);
        play3.SetActive(true);
    }
	
    /// <summary>
    /// Shows all ten buttons without touching the audio, so a song that is playing keeps playing.
    /// </summary>
    public void ActiveAllSoundPlayButtons()
    {
        play1.SetActive(true);
        play2.SetActive(true);
        play3.SetActive(true);
        play4.SetActive(true);
        play5.SetActive(true);
        play6.SetActive(true);
        play7.SetActive(true);
        play8.SetActive(true);
        play9.SetActive(true);
        play10.SetActive(true);
    }

    /// <summary>
    /// Example: calling this while song4 plays assigns song1, restarts the source from the
    /// beginning of song1, hides Play1 and brings Play4 back. The other nine song methods follow
    /// the same pattern for their own index.
    /// </summary>
    public void FirstSong()
    {
        play1.SetActive(false);
        // The clip is assigned before Play, since Play starts whichever clip the source holds at
        // that moment.
        myAudioSource.clip = song1;
        myAudioSource.Play();
        play2.SetActive(true);
        play3.SetActive(true);
        play4.SetActive(true);
        play5.SetActive(true);
        play6.SetActive(true);
        play7.SetActive(true);
        play8.SetActive(true);
        play9.SetActive(true);
        play10.SetActive(true);
    }

    public void SecondSong()
    {
        play2.SetActive(false);
        myAudioSource.clip = song2;
        myAudioSource.Play();
        play1.SetActive(true);
        play3.SetActive(true);
        play4.SetActive(true);
        play5.SetActive(true);
        play6.SetActive(true);
        play7.SetActive(true);
        play8.SetActive(true);
        play9.SetActive(true);
        play10.SetActive(true);
    }

    public void ThirdSong()
    {
 
        play3.SetActive(false);
        myAudioSource.clip = song3;
        myAudioSource.Play();
        play1.SetActive(true);
        play2.SetActive(true);
        play4.SetActive(true);
        play5.SetActive(true);
        play6.SetActive(true);
        play7.SetActive(true);
        play8.SetActive(true);
        play9.SetActive(true);
        play10.SetActive(true);
    }

    public void ForthSong()
    {
        play4.SetActive(false);
        myAudioSource.clip = song4;
        myAudioSource.Play();
        play1.SetActive(true);
        play2.SetActive(true);
        play3.SetActive(true);
        play5.SetActive(true);
        play6.SetActive(true);
        play7.SetActive(true);
        play8.SetActive(true);
        play9.SetActive(true);
        play10.SetActive(true);
    }

    public void FifthSong()
    {
        play5.SetActive(false);
        myAudioSource.clip = song5;
        myAudioSource.Play();
        play1.SetActive(true);
        play2.SetActive(true);
        play3.SetActive(true);
        play4.SetActive(true);
        play6.SetActive(true);
        play7.SetActive(true);
        play8.SetActive(true);
        play9.SetActive(true);
        play10.SetActive(true);
    }

    public void SixthSong()
    {
        play6.SetActive(false);
        myAudioSource.clip = song6;
        myAudioSource.Play();
        play1.SetActive(true);
        play2.SetActive(true);
        play3.SetActive(true);
        play4.SetActive(true);
        play5.SetActive(true);
        play7.SetActive(true);
        play8.SetActive(true);
        play9.SetActive(true);
        play10.SetActive(true);
    }

    public void SeventhSong()
    {
        play7.SetActive(false);
        myAudioSource.clip = song7;
        myAudioSource.Play();
        play1.SetActive(true);
        play2.SetActive(true);
        play3.SetActive(true);
        play4.SetActive(true);
        play5.SetActive(true);
        play6.SetActive(true);
        play8.SetActive(true);
        play9.SetActive(true);
        play10.SetActive(true);
    }

    public void EightSong()
    {
        play8.SetActive(false);
        myAudioSource.clip = song8;
        myAudioSource.Play();
        play1.SetActive(true);
        play2.SetActive(true);
        play3.SetActive(true);
        play4.SetActive(true);
        play5.SetActive(true);
        play6.SetActive(true);
        play7.SetActive(true);
        play9.SetActive(true);
        play10.SetActive(true);
    }

    public void NingthSong()
    {
        play9.SetActive(false);
        myAudioSource.clip = song9;
        myAudioSource.Play();
        play1.SetActive(true);
        play2.SetActive(true);
        play3.SetActive(true);
        play4.SetActive(true);
        play5.SetActive(true);
        play6.SetActive(true);
        play7.SetActive(true);
        play8.SetActive(true);
        play10.SetActive(true);
    }

    public void TenthSong()
    {
        play10.SetActive(false);
        myAudioSource.clip = song10;
        myAudioSource.Play();
        play1.SetActive(true);
        play2.SetActive(true);
        play3.SetActive(true);
        play4.SetActive(true);
        play5.SetActive(true);
        play6.SetActive(true);
        play7.SetActive(true);
        play8.SetActive(true);
        play9.SetActive(true);
    }

    /// <summary>
    /// Assigning song1 before Stop leaves it loaded in the source. Stop halts whatever is playing,
    /// so calling Pause1 while song3 plays stops song3 and shows Play1 while Play3 stays hidden.
    /// </summary>
    public void Pause1()
    {
        play1.SetActive(true);
        myAudioSource.clip = song1;
        myAudioSource.Stop();
    }
    /// <summary>
    /// The remaining pause methods repeat this pattern for their own index.
    /// </summary>
    public void Pause2()
    {
        play2.SetActive(true);
        myAudioSource.clip = song2;
        myAudioSource.Stop();
    }

    public void Pause3()
    {
        play3.SetActive(true);
        myAudioSource.clip = song3;
        myAudioSource.Stop();
    }

    public void Pause4()
    {
        play4.SetActive(true);
        myAudioSource.clip = song4;
        myAudioSource.Stop();
    }

    public void Pause5()
    {
        play5.SetActive(true);
        myAudioSource.clip = song5;
        myAudioSource.Stop();
    }

    public void Pause6()
    {
        play6.SetActive(true);
        myAudioSource.clip = song6;
        myAudioSource.Stop();
    }

    public void Pause7()
    {
        play7.SetActive(true);
        myAudioSource.clip = song7;
        myAudioSource.Stop();
    }

    public void Pause8()
    {
        play8.SetActive(true);
        myAudioSource.clip = song8;
        myAudioSource.Stop();
    }

    public void Pause9()
    {
        play9.SetActive(true);
        myAudioSource.clip = song9;
        myAudioSource.Stop();
    }

    public void Pause10()
    {
        play10.SetActive(true);
        myAudioSource.clip = song10;
        myAudioSource.Stop();
    }
}
