/*
 * Animates a settings popup. Each time the object is enabled, it hides the board and four other
 * images at once, grows setting_UI and fades the board in. One second later it fades the other
 * images in, springs four buttons in one by one and turns on the particle effect.
 * SettingBtnsScaleOut snaps the buttons away, then fades timuztxt and the board out. Steps are
 * chained with string-based Invoke, so renaming an invoked method means changing its string as
 * well.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingHandler : MonoBehaviour {
    /// <summary>
    /// Assigned in Start, not Awake, so it is unset until the first Start runs; the last instance
    /// to start wins.
    /// </summary>
    public static SettingHandler mee;

    public GameObject setting_UI;
    public GameObject mgBtn;
    public GameObject rateBtn;
    public GameObject shareBtn;
    public GameObject closeBtn;
    public GameObject panel;
    public Image popUpBoard;
    public Image timuztxt;
    public GameObject tablas;
    public GameObject d1;
    public GameObject d2;
    public GameObject particleEffect;

    float fadeIn_OutTime = 0.5f;

    private void Awake()
    {
    }

    void Start()
    {
        mee = this;
        
    }

    void OnEnable()
    {
        // Alpha is set to zero with zero duration so the fade-ins below begin from invisible, even
        // if an earlier showing left the images visible.
        popUpBoard.CrossFadeAlpha(0, 0, false);
        timuztxt.CrossFadeAlpha(0, 0, false);
        tablas.GetComponent<Image>().CrossFadeAlpha(0, 0, false);
        d1.GetComponent<Image>().CrossFadeAlpha(0, 0, false);
        d2.GetComponent<Image>().CrossFadeAlpha(0, 0, false);
        Invoke("PanelActive", 0.5f);
        SettingPopUp();

        popUpBoard.CrossFadeAlpha(1, 0.7f, false);
        // Timeline from enable: the panel shows at 0.5s, setting_UI grows from 0.2s to 0.7s, the
        // board fades over 0.7s, and the second stage starts at 1s.
        Invoke("BribeviaFadeIn", 1);
        


    }

    void OnDisable()
    {
        Debug.Log("disable");
    }

    void BribeviaFadeIn()
    {
        timuztxt.CrossFadeAlpha(1, 1, false);
        SettingBtnsScaleIn();
        tablas.GetComponent<Image>().CrossFadeAlpha(1, 1, false);
        d1.GetComponent<Image>().CrossFadeAlpha(1, 1, false);
        d2.GetComponent<Image>().CrossFadeAlpha(1, 1, false);
    }

    public void PanelActive()
    {
        panel.SetActive(true);
    }

    public void SettingPopUp()
    {
        iTween.ScaleTo(setting_UI, iTween.Hash("x", 1, "y", 1, "time", 0.5f, "delay", 0.2, "easetype", iTween.EaseType.easeInOutCubic, "islocal", true));
    }

    public void SettingBtnsScaleIn()
    {
        // Delays step by 0.2s. With the 1s start, the buttons begin at 1.2, 1.4, 1.6 and 1.8s and
        // the last finishes at 2.3s, so the particle effect appears at 2s while the close button
        // is still growing.
        iTween.ScaleTo(mgBtn, iTween.Hash("x", 1, "y", 1, "time", fadeIn_OutTime, "delay", 0.2, "easetype", iTween.EaseType.spring, "islocal", true));
        iTween.ScaleTo(rateBtn, iTween.Hash("x", 1, "y", 1, "time", fadeIn_OutTime, "delay", 0.4, "easetype", iTween.EaseType.spring, "islocal", true));
        iTween.ScaleTo(shareBtn, iTween.Hash("x", 1, "y", 1, "time", fadeIn_OutTime, "delay", 0.6, "easetype", iTween.EaseType.spring, "islocal", true));
        iTween.ScaleTo(closeBtn, iTween.Hash("x", 1, "y", 1, "time", fadeIn_OutTime, "delay", 0.8, "easetype", iTween.EaseType.spring, "islocal", true));
        Invoke("ActivateParticleEffect", 1);
    }

    public void ActivateParticleEffect()
    {
        particleEffect.SetActive(true);
    }

    public void DeactivateParticleEffect()
    {
        particleEffect.SetActive(false);
    }

    public void SettingBtnsScaleOut() {
        // With time and delay zero the buttons drop to zero scale at once, before the fades queued
        // below begin.
        iTween.ScaleTo(closeBtn, iTween.Hash("x", 0, "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
        iTween.ScaleTo(mgBtn, iTween.Hash("x", 0, "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
        iTween.ScaleTo(rateBtn, iTween.Hash("x", 0, "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
        iTween.ScaleTo(shareBtn, iTween.Hash("x", 0, "y", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
        Invoke("BribeviaFadeOut", 0.1f);

       
    }

    void BribeviaFadeOut() {

        timuztxt.CrossFadeAlpha(0, 0.2f, false);
        // The board fade waits 0.2s so it starts as the timuztxt fade ends.
        Invoke("PopUpFadeOut", 0.2f);
    }

    void PopUpFadeOut() {
        popUpBoard.CrossFadeAlpha(0, 0.2f, false);
    }

    void Update()
    {
        
    }

    public void ShareClick() {
        FBMainMenu.Instance.ShareLevelCompleteNormal();
        Debug.Log("Share");
    }

    public void MoreGamesClick() {
        gameConfigs.moreGames();
        Debug.Log("moregames");
    }

    public void RateClick() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.belvato.tablamaster&hl=en");
        Debug.Log("Rate");
    }
}
