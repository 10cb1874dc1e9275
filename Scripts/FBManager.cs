using UnityEngine;

using Facebook.Unity;

public class FBManager : MonoBehaviour
{
    public SoundManager soundMgr;
    public DataManager dataMgr;
    public GameObject fbGoodButton;
    public GameObject reviewButton;

    private int languageNum;

    void Awake()
    {
        if (!FB.IsInitialized)
        {
            FB.Init(InitCallback, OnHideUnity);
        }
        else
        {
            FB.ActivateApp();
        }
    }

    private void Start()
    {
        languageNum = PlayerPrefs.GetInt("PlayerLanguage");
        
        if(!PlayerPrefs.HasKey("FB_Good"))
        {
            fbGoodButton.SetActive(true);
        }
        else
        {
            reviewButton.SetActive(true);
        }
    }

    private void InitCallback()
    {
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }
        else
        {
            Debug.Log("Failed to Initialize the Facebook SDK");
        }
    }

    private void OnHideUnity(bool isGameShown)
    {
        if (!isGameShown)
        {
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }

    private void ShareCallback(IShareResult result)
    {
        if (result.Cancelled || !string.IsNullOrEmpty(result.Error))
        {
            Debug.Log("ShareLink Error: " + result.Error);
        }
        else if (!string.IsNullOrEmpty(result.PostId))
        {
            // Print post identifier of the shared content
            Debug.Log(result.PostId);
        }
        else
        {
            // Share succeeded without postID
            Debug.Log("ShareLink success!");
        }
    }

    public void ButtonShareFriends()
    {
        soundMgr.ButtonPushSoundOn();

        if (languageNum == 1)
        {
            FB.ShareLink(new System.Uri("https://play.google.com/store/apps/details?id=com.example.skippingstone"),           // 접속 url
            "돌신 - 물수제비 클리커 게임",     // 공유 제목
            "엄청 재밌어! 물수제비 던지기 게임이야! 중독 될 수 있으니 조심!",     // 공유 설명
            new System.Uri("https://play.google.com/store/apps/details?id=com.example.skippingstone"),     // 이미지 url
            ShareCallback);
        }
        else if(languageNum == 2)
        {
            FB.ShareLink(new System.Uri("https://play.google.com/store/apps/details?id=com.example.skippingstone"),           // 접속 url
            "Skipping Stone",     // 공유 제목
            "It's great fun! Be careful because you can be addicted!",     // 공유 설명
            new System.Uri("https://play.google.com/store/apps/details?id=com.example.skippingstone"),     // 이미지 url
            ShareCallback);
        }
    }

    public void ButtonFbLink()
    {
        soundMgr.ButtonPushSoundOn();

        Application.OpenURL("https://www.facebook.com/samplestudiopage");

        int g_Stone = dataMgr.GetGoldStone();
        g_Stone += 5;
        dataMgr.SetGoldStone(g_Stone);

        PlayerPrefs.SetInt("FB_Good", 1);

        fbGoodButton.SetActive(false);
        reviewButton.SetActive(true);
    }

    public void ButtonShowScoreFriends()
    {
        soundMgr.ButtonPushSoundOn();

        int bestScore = PlayerPrefs.GetInt("PlayerBestScore");

        if (languageNum == 1)
        {
            FB.ShareLink(new System.Uri("https://play.google.com/store/apps/details?id=com.example.skippingstone"),           // 접속 url
            "물수제비 최고 기록을 공개합니다!",     // 공유 제목
            "최고 기록 : " + bestScore.ToString() + "이다. 음하하",     // 공유 설명
            null,
            ShareCallback);
        }
        else if(languageNum == 2)
        {
            FB.ShareLink(new System.Uri("https://play.google.com/store/apps/details?id=com.example.skippingstone"),           // 접속 url
            "It's my best record!",     // 공유 제목
            "Best : " + bestScore.ToString(),     // 공유 설명
            null,
            ShareCallback);
        }
    }

    public void ButtonReview()
    {
        soundMgr.ButtonPushSoundOn();

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.skippingstone");
    }
}
