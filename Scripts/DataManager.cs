using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DataManager : MonoBehaviour
{
    public TrainManager trainMgr;
    public StoneManager stoneMgr;
    public LeagueManager leagueMgr;
    public AutoManager autoMgr;
    public MissionManager missionMgr;
    public SkillManager skillMgr;
    public MonsterManager mobMgr;
    public RankingManager rankMgr;
    public UIManager uiMgr;

    public GameObject tutoText1;
    public GameObject tutoText2;
    public GameObject tutoResultPanel;

    public Text coinTxt;                        //코인 Text
    public Text stoneTxt;                       //스톤 Text
    public Text goldStoneTxt;                   //기념 스톤 Text

    public Text[] trainSkillLvTxt;              //훈련 스킬 Lv Text
    public Text trainLvTxt;                     //훈련 Lv Text
    public Text bronzeMedalTxt;                 //동메달 Text
    public Text silverMedalTxt;                 //은메달 Text
    public Text goldMedalTxt;                   //금메달 Text
    public Text rainbowMedalTxt;                //무지개메달 Text

    public Text mobSkillLevelTxt;               //몬스터 스킬 Lv Text
    public Text stoneSpeedTxt;                  //스톤 이동속도 Text
    public Image stoneStateImg;                 //스톤 상태 이미지
    public Text bestMeterTxt;                   //최대 이동거리 Text

    public Image stoneImg;                      //스톤 이미지
    public Sprite[] stoneImgs;                  //스톤 이미지 배열

    private ulong coin;                         //코인 : unsigned long
    private ulong stone;                        //스톤 : unsigned long

    private int bronzeMedal;                    //동메달 : int
    private int silverMedal;                    //은메달 : int
    private int goldMedal;                      //금메달 : int
    private int rainbowMedal;                   //무지개메달 : int

    private int goldStone;                      //기념스톤 : int

    private ulong trainExp;                     //훈련 경험치 : unsigned long
    private int stoneExp;                       //스톤 경험치 : int

    private int trainLv;                        //훈련 Level : int
    private int stoneStatus;                    //스톤 현재 상태
    private int characterStatus;                //캐릭터 상태
    private int[] trainSkillLv;                 //훈련 스킬 Level : int

    private int stoneLv;                        //스톤 Level : int
    private int[] missionLv;                    //미션 Level : int
    private int mobSkillLv;                     //몬스터 스킬 Level : int
    private float mobSpawnTime;                 //몬스터 스폰 시간 : float
    private float goldMobSpawnTime;             //몬스터 스폰 시간 : float

    private float stoneSpeed;                   //스톤 이동속도
    private int bestMeterScore;                 //최대 이동거리
    private int[] petLv;                        //펫 레벨 배열

    public Text[] petLvTxt;

    // 마지막 재화단위 (조), 10진수 기준 : 1,000,000,000,000
    private ulong o_trillion = 1000000000000;
    // 중간 재화단위 (억), 10진수 기준 : 100,000,000
    private uint h_million = 100000000;
    // 시작 재화단위 (만), 10진수 기준 : 10,000
    private uint t_thousand = 10000;
    // 나머지 단위, 10진수 기준 : 1
    private uint one = 1;
    
    private uint o_trillion_Money;
    private uint h_millon_Money;
    private uint t_thousand_Money;
    private uint one_Money;

    private ulong h_millon_money_long;
    private ulong t_thousand_Money_long;

    string gold_str;

    // Initialization
    void Awake()
    {
        trainSkillLv = new int[9];               //훈련 스킬 Lv 배열 초기화
        missionLv = new int[5];                  //미션 Lv 배열 초기화
        petLv = new int[2];                     //펫 Lv 배열 초기화

        if(PlayerPrefs.HasKey("RealOldUser"))       //실제 기존 유저
        {
            OldGameUser();

        }
        else                                        //신규 유저, 튜토리얼 오픈
        {
            NewGameUser();

            PlayerPrefs.SetInt("RealOldUser", 0);
        }

        Screen.sleepTimeout = SleepTimeout.NeverSleep;   // 잠금모드 실행하지 않게 하기
    }

    void NewGameUser()
    {
        mobSkillLv = 1;

        for (int i = 0; i < trainSkillLv.Length; i++)
        {
            SetTrainSkillLevel(i, 0);
        }

        for (int i = 1; i < 5; i++)
        {
            SetMedal(i, 0);
        }

        for (int i = 0; i < missionLv.Length; i++)
        {
            SetMissionLevel(i, 0);
        }

        for (int i = 0; i < petLv.Length; i++)
        {
            SetPetLevel(i, 0);
        }

        SetTrainLevel(0);
        SetStoneLevel(0);
        SetStone(0);
        SetMobSkillLevel(mobSkillLv);

        SetCoin(500);
        SetGoldStone(0);
        SetBestScore(0);
        SetTrainExp(0);
        SetStoneExp(0);

        PlayerPrefs.SetInt("PlayerBGM", 0);
        PlayerPrefs.SetInt("PlayerSFX", 0);
        PlayerPrefs.SetInt("MessageOn", 1);

        GameObject.Find("UIManager").GetComponent<UIManager>().ButtonTuto();

        tutoText1.SetActive(true);
        PlayerPrefs.SetInt("Tutorial", 1);
    }

    void OldGameUser()
    {
        string Player_Coin = PlayerPrefs.GetString("PlayerCoin");
        coin = ulong.Parse(Player_Coin);

        string Player_Stone = PlayerPrefs.GetString("PlayerStone");
        stone = ulong.Parse(Player_Stone);

        string Player_TrainExp = PlayerPrefs.GetString("PlayerTrainExp");
        trainExp = ulong.Parse(Player_TrainExp);

        bronzeMedal = PlayerPrefs.GetInt("PlayerBronzeMedal");
        silverMedal = PlayerPrefs.GetInt("PlayerSilverMedal");
        goldMedal = PlayerPrefs.GetInt("PlayerGoldMedal");
        rainbowMedal = PlayerPrefs.GetInt("PlayerRainbowMedal");

        goldStone = PlayerPrefs.GetInt("PlayerGoldStone"); 
        stoneExp = PlayerPrefs.GetInt("PlayerStoneExp");

        trainLv = PlayerPrefs.GetInt("PlayerTrainLevel");
        stoneLv = PlayerPrefs.GetInt("PlayerStoneLevel");
        mobSkillLv = PlayerPrefs.GetInt("PlayerMobSkillLevel");

        bronzeMedal = PlayerPrefs.GetInt("PlayerBronzeMedal");
        silverMedal = PlayerPrefs.GetInt("PlayerSilverMedal");
        goldMedal = PlayerPrefs.GetInt("PlayerGoldMedal");
        rainbowMedal = PlayerPrefs.GetInt("PlayerRainbowMedal");

        bestMeterScore = PlayerPrefs.GetInt("PlayerBestScore");


        for (int i = 0; i < trainSkillLv.Length; i++)
        {
            trainSkillLv[i] = PlayerPrefs.GetInt("PlayerTrainSkillLevel" + i.ToString());
            SetTrainSkillLevel(i, trainSkillLv[i]);
        }


        for (int i = 0; i < missionLv.Length; i++)
        {
            missionLv[i] = PlayerPrefs.GetInt("PlayerMissionLevel" + i.ToString());
            SetMissionLevel(i, missionLv[i]);
        }

        for (int i = 0; i < petLv.Length; i++)
        {
            if (PlayerPrefs.HasKey("PlayerPetLevel" + i.ToString()))
            {
                petLv[i] = PlayerPrefs.GetInt("PlayerPetLevel" + i.ToString());
                SetPetLevel(i, petLv[i]);
            }
            else
            {
                SetPetLevel(i, 0);
            }
        }

        SetTrainLevel(trainLv);
        SetStoneLevel(stoneLv);
        SetMobSkillLevel(mobSkillLv);

        SetStone(stone);
        SetCoin(coin);

        SetMedal(1, bronzeMedal);
        SetMedal(2, silverMedal);
        SetMedal(3, goldMedal);
        SetMedal(4, rainbowMedal);

        SetTrainExp(trainExp);
        SetStoneExp(stoneExp);
        SetGoldStone(goldStone);
        SetBestScore(bestMeterScore);

        if (PlayerPrefs.GetInt("RealOldUser") == 0)         //튜토리얼 구분, 하위 버전 유저 구분
        {
            GameObject.Find("UIManager").GetComponent<UIManager>().ButtonTuto();

            tutoText1.SetActive(true);
            PlayerPrefs.SetInt("Tutorial", 1);
            PlayerPrefs.SetInt("RealOldUser", 1);
        }
    }

    // 코인 Set
    public void SetCoin(ulong pCoin)
    {
        coin = pCoin;
        coinTxt.text = ChangeNumber(coin);
        PlayerPrefs.SetString("PlayerCoin", coin.ToString());

        trainMgr.SetTrainData();
        stoneMgr.SetStoneData();
        missionMgr.SetMissionData(0);
    }

    // 스톤 Set
    public void SetStone(ulong pStone)
    {
        stone = pStone;
        stoneTxt.text = ChangeNumber(stone);
        PlayerPrefs.SetString("PlayerStone", stone.ToString());

        missionMgr.SetMissionData(1);

        if(PlayerPrefs.GetInt("Tutorial") == 1)
        {
            if(stone >= 10)
            {
                tutoText1.SetActive(false);
                tutoText2.SetActive(true);

                PlayerPrefs.SetInt("Tutorial", 2);
            }
        }
    }
    
    // 훈련 경험치 Set
    public void SetTrainExp(ulong pPowerExp)
    {
        trainExp = pPowerExp;

        PlayerPrefs.SetString("PlayerTrainExp", trainExp.ToString());
    }

    // 메달 Set
    public void SetMedal(int num, int medal)
    {
        if(num == 1)
        {
            bronzeMedal = medal;
            bronzeMedalTxt.text = ChangeNumber(bronzeMedal);
            PlayerPrefs.SetInt("PlayerBronzeMedal", bronzeMedal);
        }
        else if (num == 2)
        {
            silverMedal = medal;
            silverMedalTxt.text = ChangeNumber(silverMedal);
            PlayerPrefs.SetInt("PlayerSilverMedal", silverMedal);
        }
        else if (num == 3)
        {
            goldMedal = medal;
            goldMedalTxt.text = ChangeNumber(goldMedal);
            PlayerPrefs.SetInt("PlayerGoldMedal", goldMedal);
        }
        else if (num == 4)
        {
            rainbowMedal = medal;
            rainbowMedalTxt.text = ChangeNumber(rainbowMedal);
            PlayerPrefs.SetInt("PlayerRainbowMedal", rainbowMedal);
        }

        autoMgr.SetAutoMedal();
    }

    // 기념스톤 Set
    public void SetGoldStone(int pGoldStone)
    {
        goldStone = pGoldStone;
        goldStoneTxt.text = goldStone.ToString();

        PlayerPrefs.SetInt("PlayerGoldStone", goldStone);
        skillMgr.SetSkillData();
    }

    // 스톤 경험치 Set
    public void SetStoneExp(int pStoneExp)
    {
        stoneExp = pStoneExp;
        PlayerPrefs.SetInt("PlayerStoneExp", stoneExp);
    }

    // 훈련 레벨 Set
    public void SetTrainLevel(int pTrainLv)
    {
        trainLv = pTrainLv;
        trainLvTxt.text = "Lv." + trainLv.ToString();

        PlayerPrefs.SetInt("PlayerTrainLevel", trainLv);
        missionMgr.SetMissionData(2);
        uiMgr.SettingShop();

        if (leagueMgr.isSkill == false)
        {
            SetStoneSpeed();
        }
        else
        {
            SetStoneSpeed();
            SetStoneSkillSpeed();
        }
    }

    // 훈련 스킬 레벨 Set
    public void SetTrainSkillLevel(int num, int lv)
    {
        trainSkillLv[num] = lv;

        if (trainSkillLv[num] == 0)
        {
            if (PlayerPrefs.GetInt("PlayerLanguage") == 1)
            {
                trainSkillLvTxt[num].text = "훈련필요";
                trainSkillLvTxt[num].fontSize = 30;
            }
            else if (PlayerPrefs.GetInt("PlayerLanguage") == 2)
            {
                trainSkillLvTxt[num].text = "Need training";
                trainSkillLvTxt[num].fontSize = 24;
            }
        }
        else
        {
            trainSkillLvTxt[num].text = "Lv. " + lv.ToString();

            if (num == 0)
            {
                if (trainSkillLv[0] == 99)
                {
                    trainMgr.ChangeBoyCharacter(1);
                }
            }
            else if (num == 1 && trainSkillLv[1] == 99)
            {
                trainMgr.ChangeBoyCharacter(2);
            }
        }

        // 캐릭터 상태 변경
        if (trainSkillLv[2] == 0)
        {
            characterStatus = 0;
        }
        else if (trainSkillLv[2] > 0 && trainSkillLv[3] == 0)
        {
            characterStatus = 1;
        }
        else if (trainSkillLv[3] > 0 && trainSkillLv[4] == 0)
        {
            characterStatus = 2;
        }
        else if (trainSkillLv[4] > 0 && trainSkillLv[5] == 0)
        {
            characterStatus = 3;
        }
        else if (trainSkillLv[5] > 0 && trainSkillLv[6] == 0)
        {
            characterStatus = 4;
        }
        else if (trainSkillLv[6] > 0 && trainSkillLv[7] == 0)
        {
            characterStatus = 5;
        }
        else if (trainSkillLv[7] > 0 && trainSkillLv[8] == 0)
        {
            characterStatus = 6;
        }
        else if (trainSkillLv[8] > 0)
        {
            characterStatus = 7;
        }

        PlayerPrefs.SetInt("PlayerTrainSkillLevel" + num.ToString(), lv);
    }

    // 스톤 레벨 Set
    public void SetStoneLevel(int lv)
    {
        stoneLv = lv;

        if (stoneLv < 10)
        {
            stoneStatus = 0;
            stoneImg.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        }
        else if (stoneLv >= 10 && stoneLv < 20)
        {
            stoneStatus = 1;
            stoneImg.GetComponent<RectTransform>().localScale = new Vector3(1f, 0.9f, 1f);
        }
        else if (stoneLv >= 20 && stoneLv < 30)
        {
            stoneStatus = 2;
            stoneImg.GetComponent<RectTransform>().localScale = new Vector3(1f, 0.8f, 1f);
        }
        else if (stoneLv >= 30 && stoneLv < 40)
        {
            stoneStatus = 3;
            stoneImg.GetComponent<RectTransform>().localScale = new Vector3(1f, 0.7f, 1f);
        }
        else if (stoneLv >= 40 && stoneLv < 50)
        {
            stoneStatus = 4;
            stoneImg.GetComponent<RectTransform>().localScale = new Vector3(1f, 0.65f, 1f);

        }
        else if (stoneLv >= 50 && stoneLv < 60)
        {
            stoneStatus = 5;
            stoneImg.GetComponent<RectTransform>().localScale = new Vector3(1f, 0.6f, 1f);

        }
        else if (stoneLv >= 60 && stoneLv < 70)
        {
            stoneStatus = 6;
            stoneImg.GetComponent<RectTransform>().localScale = new Vector3(1f, 0.5f, 1f);

        }
        else if (stoneLv >= 70 && stoneLv < 80)
        {
            stoneStatus = 7;
            stoneImg.GetComponent<RectTransform>().localScale = new Vector3(1f, 0.4f, 1f);

        }
        else if (stoneLv >= 80 && stoneLv < 90)
        {
            stoneStatus = 8;
            stoneImg.GetComponent<RectTransform>().localScale = new Vector3(1f, 0.35f, 1f);

        }
        else if (stoneLv >= 90 && stoneLv < 100)
        {
            stoneStatus = 9;
            stoneImg.GetComponent<RectTransform>().localScale = new Vector3(1f, 0.3f, 1f);

        }
        else
        {
            stoneLv = 100;
            stoneStatus = 9;
            stoneImg.GetComponent<RectTransform>().localScale = new Vector3(1f, 0.3f, 1f);

        }

        // 스톤 상태 이미지 변경
        stoneStateImg.sprite = stoneImgs[stoneStatus];
        stoneImg.sprite = stoneImgs[stoneStatus];

        missionMgr.SetMissionData(3);

        if (leagueMgr.isSkill == false)
        {
            SetStoneSpeed();
        }
        else
        {
            SetStoneSpeed();
            SetStoneSkillSpeed();
        }

        PlayerPrefs.SetInt("PlayerStoneLevel", lv);
        
    }

    // 미션 레벨 Set
    public void SetMissionLevel(int num, int lv)
    {
        missionLv[num] = lv;
        PlayerPrefs.SetInt("PlayerMissionLevel" + num.ToString(), lv);
    }

    // 몬스터 레벨 Set
    public void SetMobSkillLevel(int lv)
    {
        mobSkillLv = lv;

        if(mobSkillLv < 50)
        {
            mobSkillLevelTxt.text = "Lv. " + mobSkillLv.ToString();
        }
        else
        {
            mobSkillLevelTxt.text = "MAX";
        }
        
        PlayerPrefs.SetInt("PlayerMobSkillLevel", lv);
        

        mobMgr.SpawnRepeating();
    }

    // 스톤 스피드 Set
    public void SetStoneSpeed()
    {
        stoneSpeed = (1f + (stoneStatus * 1f)) + (trainLv * 0.1f);
        stoneSpeedTxt.text = stoneSpeed.ToString();
    }

    public void SetStoneSkillSpeed()
    {
        stoneSpeed = stoneSpeed * 2;
        stoneSpeedTxt.text = stoneSpeed.ToString();
    }

    // 최고 기록 Set
    public void SetBestScore(int best)
    {
        bestMeterScore = best;

        bestMeterTxt.text = bestMeterScore.ToString() + " M";

        PlayerPrefs.SetInt("PlayerBestScore", bestMeterScore);

        missionMgr.SetMissionData(4);

        rankMgr.PostScore(bestMeterScore);

        if (PlayerPrefs.GetInt("Tutorial") == 2)
        {
            if (bestMeterScore >= 25)
            {
                tutoText2.SetActive(false);

                PlayerPrefs.SetInt("Tutorial", 3);

                StartCoroutine(ShowTutoResult());
            }
        }
    }

    // 펫 레벨 Set
    public void SetPetLevel(int num, int lv)
    {
        petLv[num] = lv;

        if(petLv[num] == 0)
        {
            if(PlayerPrefs.GetInt("PlayerLanguage") == 1)
            {
                petLvTxt[num].text = "없음";
            }
            else if(PlayerPrefs.GetInt("PlayerLanguage") == 2)
            {
                petLvTxt[num].text = "None";
            }
            
        }
        else if (petLv[num] < 10)
        {
            petLvTxt[num].text = "Lv." + petLv[num].ToString();
        }
        else
        {
            petLvTxt[num].text = "MAX";
        }

        PlayerPrefs.SetInt("PlayerPetLevel" + num.ToString(), lv);
    }

    // 코인 개수 리턴
    public ulong GetCoin()
    {
        return coin;
    }

    // 스톤 개수 리턴
    public ulong GetStone()
    {
        return stone;
    }

    // 메달 리턴
    public int GetMedal(int num)
    {
        if(num == 1)
            return bronzeMedal;
        else if (num == 2)
            return silverMedal;
        else if (num == 3)
            return goldMedal;
        else if (num == 4)
            return rainbowMedal;

        return 0;
    }

    // 기념스톤 개수 리턴
    public int GetGoldStone()
    {
        return goldStone;
    }

    // 훈련 경험치 리턴
    public ulong GetTrainExp()
    {
        return trainExp;
    }

    // 스톤 경험치 리턴
    public int GetStoneExp()
    {
        return stoneExp;
    }

    // 훈련 레벨 리턴
    public int GetTrainLevel()
    {
        return trainLv;
    }

    // 훈련 스킬 레벨 리턴
    public int GetTrainSkillLevel(int num)
    {
        return trainSkillLv[num];
    }

    // 스톤 레벨 리턴
    public int GetStoneLevel()
    {
        return stoneLv;
    }

    // 미션 레벨 리턴
    public int GetMissionLevel(int num)
    {
        return missionLv[num];
    }
    // 스톤 상태 리턴
    public int GetStoneStatus()
    {
        return stoneStatus;
    }
    // 캐릭터 상태 리턴
    public int GetCharacterStatus()
    {
        return characterStatus;
    }

    // 몬스터 스킬 레벨 리턴
    public int GetMobSkillLevel()
    {
        return mobSkillLv;
    }

    // 스톤 이동 스피드 리턴
    public float GetStoneSpeed()
    {
        return stoneSpeed;
    }

    // 최고 기록 리턴
    public int GetBestMeterScore()
    {
        return bestMeterScore;
    }

    // 펫 레벨 리턴
    public int GetPetLevel(int num)
    {
        return petLv[num];
    }


    // 숫자 표시 변경
    public string ChangeNumber(int nCoin)
    {
        h_millon_Money = (uint)(nCoin / h_million);   //100000000
        t_thousand_Money = (uint)(nCoin % h_million);
        t_thousand_Money = t_thousand_Money / t_thousand;   // 10000
        one_Money = (uint)(nCoin % h_million);
        one_Money = one_Money % t_thousand;
        one_Money = one_Money / one; //1

        int language = PlayerPrefs.GetInt("PlayerLanguage");

        if (h_millon_Money > 0) // 1억 단위, [억][만]
        {
            // 뒤에 수가 없을 경우 억 표시
            if (t_thousand_Money == 0 && one_Money == 0)
            {
                if (language == 1)
                    gold_str = h_millon_Money + "억";
                else if (language == 2)
                    gold_str = h_millon_Money + "c";

            }
            else if (t_thousand_Money == 0)
            {
                if (language == 1)
                    gold_str = h_millon_Money + "억" + one_Money;
                else if (language == 2)
                    gold_str = h_millon_Money + "c" + one_Money;

            }
            else// 억 + 만
            {
                if (language == 1)
                    gold_str = h_millon_Money + "억" + t_thousand_Money + "만";

                else if (language == 2)
                    gold_str = h_millon_Money + "c" + t_thousand_Money + "b";
            }
        }
        // 만단위
        else if (h_millon_Money == 0 && t_thousand_Money > 0)
        {
            // 뒤에 수가 없을 경우
            if (one_Money == 0)// 만
            {
                if (language == 1)
                    gold_str = t_thousand_Money + "만";

                else if (language == 2)
                    gold_str = t_thousand_Money + "b";
            }
            else if (t_thousand_Money >= 100)
            {
                if (language == 1)
                    gold_str = t_thousand_Money + "만";

                else if (language == 2)
                    gold_str = t_thousand_Money + "b";
            }
            else
            {
                if (language == 1)
                    gold_str = t_thousand_Money + "만" + one_Money;

                else if (language == 2)
                    gold_str = t_thousand_Money + "b" + one_Money;
            }
        }
        else
        {
            gold_str = one_Money.ToString();
        }

        return gold_str;
    }

    public string ChangeNumber(ulong nCoin)
    {
        int language = PlayerPrefs.GetInt("PlayerLanguage");

        if (nCoin < o_trillion)
        {
            h_millon_Money = (uint)(nCoin / h_million);   //100000000
            t_thousand_Money = (uint)(nCoin % h_million);
            t_thousand_Money = t_thousand_Money / t_thousand;   // 10000
            one_Money = (uint)(nCoin % h_million);
            one_Money = one_Money % t_thousand;
            one_Money = one_Money / one; //1

            if (h_millon_Money > 0) // 1억 단위, [억][만]
            {
                // 뒤에 수가 없을 경우 억 표시
                if (t_thousand_Money == 0 && one_Money == 0)
                {
                    if (language == 1)
                        gold_str = h_millon_Money + "억";
                    else if (language == 2)
                        gold_str = h_millon_Money + "c";

                }
                else if (t_thousand_Money == 0)
                {
                    if (language == 1)
                        gold_str = h_millon_Money + "억" + one_Money;
                    else if (language == 2)
                        gold_str = h_millon_Money + "c" + one_Money;

                }
                else// 억 + 만
                {
                    if (language == 1)
                        gold_str = h_millon_Money + "억" + t_thousand_Money + "만";

                    else if (language == 2)
                        gold_str = h_millon_Money + "c" + t_thousand_Money + "b";
                }
            }
            // 만단위
            else if (h_millon_Money == 0 && t_thousand_Money > 0)
            {
                // 뒤에 수가 없을 경우
                if (one_Money == 0)// 만
                {
                    if (language == 1)
                        gold_str = t_thousand_Money + "만";

                    else if (language == 2)
                        gold_str = t_thousand_Money + "b";
                }
                else
                {
                    if (language == 1)
                        gold_str = t_thousand_Money + "만" + one_Money;

                    else if (language == 2)
                        gold_str = t_thousand_Money + "b" + one_Money;
                }
            }
            else
            {
                gold_str = one_Money.ToString();
            }
        }
        else
        {
            o_trillion_Money = (uint)(nCoin / o_trillion);

            h_millon_money_long = nCoin % o_trillion;
            h_millon_money_long = h_millon_money_long / h_million;

            t_thousand_Money_long = nCoin % o_trillion;
            t_thousand_Money_long = t_thousand_Money_long % h_million;
            t_thousand_Money_long = t_thousand_Money_long / t_thousand;

            if (h_millon_money_long == 0 && t_thousand_Money_long == 0)
            {
                if (language == 1)
                    gold_str = o_trillion_Money + "조";

                else if (language == 2)
                    gold_str = o_trillion_Money + "d";
            }
            else if (h_millon_money_long == 0)
            {
                if (language == 1)
                    gold_str = o_trillion_Money + "조" + t_thousand_Money_long + "만";

                else if (language == 2)
                    gold_str = o_trillion_Money + "d" + t_thousand_Money_long + "b";
            }
            else if (t_thousand_Money_long == 0)
            {
                if (language == 1)
                    gold_str = o_trillion_Money + "조" + h_millon_money_long + "억";

                else if (language == 2)
                    gold_str = o_trillion_Money + "d" + h_millon_money_long + "c";
            }
            else
            {
                if (language == 1)
                    gold_str = o_trillion_Money + "조" + h_millon_money_long + "억" + t_thousand_Money_long + "만";

                else if (language == 2)
                    gold_str = o_trillion_Money + "d" + h_millon_money_long + "c" + t_thousand_Money_long + "b";
            }
        }

        return gold_str;
    }

    public void ButtonReset()
    {
        PlayerPrefs.DeleteAll();
        SceneManager.LoadScene("Main");
    }

    IEnumerator ShowTutoResult()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().GoldSoundOn();

        tutoResultPanel.SetActive(true);

        yield return new WaitForSeconds(2.5f);

        ulong pStone = GetStone();
        pStone += 100;
        SetStone(pStone);

        tutoResultPanel.SetActive(false);
    }
}
