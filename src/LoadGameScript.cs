/*
 * Loading screen: two seconds after start it begins loading the scene named in the static
 * levelName without activating it, and each frame copies the load progress into the material's
 * _Progress value and a percent label. If levelName is empty, nothing loads and the display stays
 * at 0 %.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadGameScript : MonoBehaviour {
    private int PercentageVale;
	
    private AsyncOperation _async;
	private bool ChangeScene;
    private float timerVal;

    [SerializeField]
    private Text _loadingText;
    [SerializeField]
    private Material _ProgressBar;
    [SerializeField]
    private bool IsRestMenuAnimation;
    private float targeTimer = 1f;    
    public static string levelName=string.Empty;
    void Start() {
        ChangeScene = false;
        timerVal = 0;
        _loadingText.text = "0 %";
        Invoke("LoadNextScene", 2f);
        _ProgressBar.SetInt("_Progress", 0);
    }
   
    void LoadNextScene(){
		StartCoroutine (LoadLevel ());
	}

	IEnumerator LoadLevel(){
        if (levelName == string.Empty)
        {
            yield break;
        }
        _async = Application.LoadLevelAsync(levelName);
       	_async.allowSceneActivation =false;
		yield return _async;
	}
	
	// Update is called once per frame
	void Update() {
		if (!ChangeScene && _async!=null)
		{
			// Unity holds progress near 0.9 while activation is disallowed, so 0.85 is the point
			// to let the scene switch; ChangeScene then stops further updates.
			if(_async.progress >= 0.85f) {
				_async.allowSceneActivation = true;
				ChangeScene = true;
			} 
            _ProgressBar.SetFloat("_Progress", _async.progress);
            // For example, progress 0.42 shows "42 %".
            _loadingText.text = ((int)(_async.progress * 100)).ToString() + " %";
		}
		
	}
}
