/*
 * Switches the game's UI between two languages by rewriting the text and font size of Text
 * components held in three inspector-assigned arrays. On Start it reads the "PlayerLanguage"
 * integer from PlayerPrefs. With no key it opens the language panel, and with 1 or 2 it applies
 * that language at once. ChangeLanguage writes a fixed set of array slots for the chosen language,
 * saves the choice, and reloads the "Main" scene when the panel is showing, so the new scene's
 * Start applies the saved value. The array indices are a contract with the scene: each slot must
 * hold the matching label in both language branches.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Keeps no state of its own beyond inspector references. The saved choice lives only in
/// PlayerPrefs, so every instance in every scene reads the same language value.
/// </summary>
public class LocalManager : MonoBehaviour
{
    /// <summary>
    /// Main-screen labels. ChangeLanguage writes slots 0 to 86, so this array needs at least 87
    /// non-null entries or the call throws partway through.
    /// </summary>
    public Text[] gameTxt;
    /// <summary>
    /// Popup, settings and help labels. Slots 0 to 74 are written, so at least 75 non-null entries
    /// are needed.
    /// </summary>
    public Text[] otherTxt;
    /// <summary>
    /// Button and pause labels. Slots 0 to 17 are written, so at least 18 entries are needed, and
    /// only slots 10 and 12 get a font size.
    /// </summary>
    public Text[] etcTxt;
    /// <summary>
    /// Language selection panel. Besides being shown for a choice, its activeInHierarchy state
    /// decides whether ChangeLanguage reloads the scene.
    /// </summary>
    public GameObject languagePanel;
    // Start is called before the first frame update
    void Start()
    {
        // A missing key means no choice has been saved yet. The panel is shown, and the texts keep
        // the values authored in the scene until the player picks a language.
        if (!PlayerPrefs.HasKey("PlayerLanguage")) // 언어 설정이 되어 있지 않을때
        {
            languagePanel.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("PlayerLanguage") == 1) // 한국어
        {
            // Applying a saved language from here reloads the scene only if the panel is already
            // active in the hierarchy at this point.
            ChangeLanguage(1);
        }
        else if(PlayerPrefs.GetInt("PlayerLanguage") == 2) // 영어
        {
            // A stored value other than 1 or 2 matches neither branch, so no text changes and the
            // panel stays as authored in the scene.
            ChangeLanguage(2);
        }
    }
    /// <summary>
    /// Reopens the panel so the player can pick again. While the panel is active, the next
    /// ChangeLanguage call reloads "Main".
    /// </summary>
    public void ButtonLanguage()
    {
        languagePanel.SetActive(true);
    }
    /// <summary>
    /// Applies language num (1 for the Korean strings, 2 for the English ones) by overwriting each
    /// Text slot in place, then saves num. Slots given text but no font size keep the size they
    /// already had. If any slot is missing or null, the method throws before reaching SetInt, so
    /// the choice is not saved. Any other num changes no text but is still saved, and a later Start
    /// then takes neither branch.
    /// </summary>
    public void ChangeLanguage(int num)
    {       
        // 언어 변경 
        if (num == 1)
        {
            //gameTxt
            gameTxt[0].text = "상태";
            gameTxt[1].text = "훈련";
            gameTxt[2].text = "돌";
            gameTxt[3].text = "미션";
            gameTxt[4].text = "스킬";
            gameTxt[5].text = "상점";
            // The Korean tab labels in slots 0 to 5 share size 40. The English branch gives these
            // six slots smaller sizes.
            gameTxt[0].fontSize = 40;
            gameTxt[1].fontSize = 40;
            gameTxt[2].fontSize = 40;
            gameTxt[3].fontSize = 40;
            gameTxt[4].fontSize = 40;
            gameTxt[5].fontSize = 40;

            // Slots 6 and 7 are separate train and pick-up labels. Slot 8 below joins both in one
            // string.
            gameTxt[6].text = "훈련";
            gameTxt[7].text = "줍기";
            gameTxt[6].fontSize = 35;
            gameTxt[7].fontSize = 35;

            gameTxt[8].text = "훈련/줍기";
            gameTxt[9].text = "돌튕기기";
            gameTxt[8].fontSize = 30;
            gameTxt[9].fontSize = 30;

            // Best-record and overall-ranking headings. Slots 12 to 14 after them are the three
            // smaller action labels.
            gameTxt[10].text = "최고 기록";
            gameTxt[11].text = "종합 순위";
            gameTxt[10].fontSize = 30;
            gameTxt[11].fontSize = 30;

            gameTxt[12].text = "기록보상";
            gameTxt[13].text = "순위보기";
            gameTxt[14].text = "점수자랑";
            gameTxt[12].fontSize = 25;
            gameTxt[13].fontSize = 25;
            gameTxt[14].fontSize = 25;

            gameTxt[15].text = "현재 돌멩이";
            gameTxt[16].text = "돌멩이 속도";
            gameTxt[17].text = "돌줍기 펫";
            gameTxt[18].text = "보기";
            gameTxt[15].fontSize = 30;
            gameTxt[16].fontSize = 30;
            gameTxt[17].fontSize = 30;
            gameTxt[18].fontSize = 25;

            // Slot 19 is the coin-per-second heading. Slots 20 to 23 are the amounts shown with
            // it, set smaller at 20.
            gameTxt[19].text = "코인/초";
            gameTxt[20].text = "500/개";
            gameTxt[21].text = "250/개";
            gameTxt[22].text = "75/개";
            gameTxt[23].text = "10/개";
            gameTxt[19].fontSize = 25;
            gameTxt[20].fontSize = 20;
            gameTxt[21].fontSize = 20;
            gameTxt[22].fontSize = 20;
            gameTxt[23].fontSize = 20;


            // Slots 24 to 32 hold nine training names. Slots 33 to 39 hold seven speed labels, +1
            // to +7, so the two runs differ in length.
            gameTxt[24].text = "근력 강화";
            gameTxt[25].text = "손목 강화";
            gameTxt[26].text = "백곰의 힘";
            gameTxt[27].text = "투수의 강속구";
            gameTxt[28].text = "무회전 프리킥";
            gameTxt[29].text = "풀 스윙";
            gameTxt[30].text = "초강력 서브";
            gameTxt[31].text = "라이트닝 볼트";
            gameTxt[32].text = "화염 펀치";
            gameTxt[24].fontSize = 30;
            gameTxt[25].fontSize = 30;
            gameTxt[26].fontSize = 30;
            gameTxt[27].fontSize = 30;
            gameTxt[28].fontSize = 30;
            gameTxt[29].fontSize = 30;
            gameTxt[30].fontSize = 30;
            gameTxt[31].fontSize = 30;
            gameTxt[32].fontSize = 30;

            gameTxt[33].text = "속도+1";
            gameTxt[34].text = "속도+2";
            gameTxt[35].text = "속도+3";
            gameTxt[36].text = "속도+4";
            gameTxt[37].text = "속도+5";
            gameTxt[38].text = "속도+6";
            gameTxt[39].text = "속도+7";
            gameTxt[33].fontSize = 25;
            gameTxt[34].fontSize = 25;
            gameTxt[35].fontSize = 25;
            gameTxt[36].fontSize = 25;
            gameTxt[37].fontSize = 25;
            gameTxt[38].fontSize = 25;
            gameTxt[39].fontSize = 25;

            // Ten stone names in slots 40 to 49 are followed by ten speed labels, +1 to +10, in
            // slots 50 to 59.
            gameTxt[40].text = "짱돌";
            gameTxt[41].text = "호박돌";
            gameTxt[42].text = "굵은 자갈";
            gameTxt[43].text = "가벼운 자갈";
            gameTxt[44].text = "조약돌";
            gameTxt[45].text = "가벼운 조약돌";
            gameTxt[46].text = "무지개 원석";
            gameTxt[47].text = "구릿빛 조약돌";
            gameTxt[48].text = "은빛 조약돌";
            gameTxt[49].text = "금빛 조약돌";
            gameTxt[40].fontSize = 30;
            gameTxt[41].fontSize = 30;
            gameTxt[42].fontSize = 30;
            gameTxt[43].fontSize = 30;
            gameTxt[44].fontSize = 30;
            gameTxt[45].fontSize = 30;
            gameTxt[46].fontSize = 30;
            gameTxt[47].fontSize = 30;
            gameTxt[48].fontSize = 30;
            gameTxt[49].fontSize = 30;

            gameTxt[50].text = "속도+1";
            gameTxt[51].text = "속도+2";
            gameTxt[52].text = "속도+3";
            gameTxt[53].text = "속도+4";
            gameTxt[54].text = "속도+5";
            gameTxt[55].text = "속도+6";
            gameTxt[56].text = "속도+7";
            gameTxt[57].text = "속도+8";
            gameTxt[58].text = "속도+9";
            gameTxt[59].text = "속도+10";
            gameTxt[50].fontSize = 25;
            gameTxt[51].fontSize = 25;
            gameTxt[52].fontSize = 25;
            gameTxt[53].fontSize = 25;
            gameTxt[54].fontSize = 25;
            gameTxt[55].fontSize = 25;
            gameTxt[56].fontSize = 25;
            gameTxt[57].fontSize = 25;
            gameTxt[58].fontSize = 25;
            gameTxt[59].fontSize = 25;

            // Five mission titles in slots 60 to 64 are followed by five identical reward-button
            // labels in slots 65 to 69.
            gameTxt[60].text = "코인 모으기";
            gameTxt[61].text = "돌멩이가 필요해";
            gameTxt[62].text = "노력은 배신하지 않아";
            gameTxt[63].text = "가벼운 돌 찾기";
            gameTxt[64].text = "신기록을 위해";
            gameTxt[60].fontSize = 30;
            gameTxt[61].fontSize = 30;
            gameTxt[62].fontSize = 30;
            gameTxt[63].fontSize = 30;
            gameTxt[64].fontSize = 30;

            gameTxt[65].text = "보상 받기";
            gameTxt[66].text = "보상 받기";
            gameTxt[67].text = "보상 받기";
            gameTxt[68].text = "보상 받기";
            gameTxt[69].text = "보상 받기";
            gameTxt[65].fontSize = 30;
            gameTxt[66].fontSize = 30;
            gameTxt[67].fontSize = 30;
            gameTxt[68].fontSize = 30;
            gameTxt[69].fontSize = 30;

            // Six skill titles fill 70 to 75, six identical use-button labels fill 76 to 81, and
            // five effect descriptions fill 82 to 86. Only the titles and descriptions get a font
            // size.
            gameTxt[70].text = "함선 등장";
            gameTxt[71].text = "넘치는 힘";
            gameTxt[72].text = "돌 줍기의 달인";
            gameTxt[73].text = "지옥 훈련";
            gameTxt[74].text = "돌 수집가";
            gameTxt[75].text = "랭킹 1위를 위해";
            gameTxt[70].fontSize = 30;
            gameTxt[71].fontSize = 30;
            gameTxt[72].fontSize = 30;
            gameTxt[73].fontSize = 30;
            gameTxt[74].fontSize = 30;
            gameTxt[75].fontSize = 30;

            gameTxt[76].text = "사용하기";
            gameTxt[77].text = "사용하기";
            gameTxt[78].text = "사용하기";
            gameTxt[79].text = "사용하기";
            gameTxt[80].text = "사용하기";
            gameTxt[81].text = "사용하기";
            gameTxt[82].text = "30초간 훈련도 증가량 2배";
            gameTxt[83].text = "30초간 돌줍기 증가량 2배";
            gameTxt[84].text = "60초간 자동 훈련";
            gameTxt[85].text = "60초간 자동 돌줍기";
            // The embedded newline splits this description over two lines in the Text component.
            gameTxt[86].text = "돌멩이 속도 2배\n(1판만 적용)";
            gameTxt[82].fontSize = 25;
            gameTxt[83].fontSize = 25;
            gameTxt[84].fontSize = 25;
            gameTxt[85].fontSize = 25;
            gameTxt[86].fontSize = 25;



            // otherTxt begins with two goal lines set at size 50.
            otherTxt[0].text = "돌멩이를 10개 줍자";
            otherTxt[1].text = "돌튕기기 25M 도전"; 
            otherTxt[0].fontSize = 50;
            otherTxt[1].fontSize = 50;

            otherTxt[2].text = "돌 튕기기";
            otherTxt[3].text = "사용할 돌멩이";
            otherTxt[4].text = "보상";
            otherTxt[2].fontSize = 40;
            otherTxt[3].fontSize = 40;
            otherTxt[4].fontSize = 40;

            // Pet shop block: 5 is the title, 6 and 7 the pet names, 8 and 9 their per-second
            // effects, 10 and 11 buy buttons, and 12 and 13 a fixed none label. Only 6 to 9 are
            // resized.
            otherTxt[5].text = "펫 분양";
            otherTxt[6].text = "돌 낳는 닭";
            otherTxt[7].text = "돌 낳는 오리";
            otherTxt[8].text = "자동 돌멩이 + 1/초";
            otherTxt[9].text = "자동 돌멩이 + 2/초";
            otherTxt[10].text = "구매하기";
            otherTxt[11].text = "구매하기";
            otherTxt[12].text = "없음";
            otherTxt[13].text = "없음";
            otherTxt[6].fontSize = 30;
            otherTxt[7].fontSize = 30;
            otherTxt[8].fontSize = 25;
            otherTxt[9].fontSize = 25;

            // Record reward popup. The body string in slot 15 carries a newline that puts its two
            // sentences on separate lines.
            otherTxt[14].text = "기록 보상";
            otherTxt[15].text = "최고 기록이 보상과 함께 초기화됩니다!\n자신의 순위는 그대로 유지됩니다.";
            otherTxt[16].text = "보상받기";
            otherTxt[14].fontSize = 40;
            otherTxt[15].fontSize = 30;
            otherTxt[16].fontSize = 35;

            // The settings title in 17 is followed by eight button labels in 18 to 25, all at size
            // 30, some split over two lines by a newline.
            otherTxt[17].text = "설 정";
            otherTxt[18].text = "배경음\nOn/Off";
            otherTxt[19].text = "효과음\nOn/Off";
            otherTxt[20].text = "좋아요!";
            otherTxt[21].text = "리뷰남기기";
            otherTxt[22].text = "언어변경";
            otherTxt[23].text = "친구에게\n소개하기";
            otherTxt[24].text = "게임방법";
            otherTxt[25].text = "문의하기";
            otherTxt[17].fontSize = 50;
            otherTxt[18].fontSize = 30;
            otherTxt[19].fontSize = 30;
            otherTxt[20].fontSize = 30;
            otherTxt[21].fontSize = 30;
            otherTxt[22].fontSize = 30;
            otherTxt[23].fontSize = 30;
            otherTxt[24].fontSize = 30;
            otherTxt[25].fontSize = 30;


            // In-play skipping labels. Only 27 and 30 are resized, so 26, 28 and 29 keep their
            // scene sizes.
            otherTxt[26].text = "돌 튕기는중..";
            otherTxt[27].text = "돌멩이 구조";
            otherTxt[27].fontSize = 35;
            otherTxt[28].text = "포기하기";
            otherTxt[29].text = "구출하기";
            otherTxt[30].text = "금돌이 부족해!";
            otherTxt[30].fontSize = 50;

            // Result popup labels 31 to 34 get no size change in either branch.
            otherTxt[31].text = "결 과";
            otherTxt[32].text = "기록";
            otherTxt[33].text = "보상";
            otherTxt[34].text = "확인";


            // Help screen: 35 is the title and 36 to 40 are the section tabs. Slots 41 to 55 hold
            // three description lines for each of the five sections, in the same order as the
            // tabs.
            otherTxt[35].text = "게임 방법";
            otherTxt[36].text = "돌튕기기";
            otherTxt[37].text = "상태";
            otherTxt[38].text = "훈련";
            otherTxt[39].text = "돌";
            otherTxt[40].text = "스킬";
            // Escaped quotes put literal quotation marks around key terms in the displayed
            // sentence.
            otherTxt[41].text = "[돌튕기기]는 게임의 메인 컨텐츠로써 돌 종류와 속도에 따라 \"점프 속도\"와 \"점프당 이동 거리\"가 상승합니다.";
            otherTxt[42].text = "돌멩이의 \"중심\"이 정확히 그림자 원의 \"중심\" 지점과 일치할 때 Perfect로 점프할 수 있습니다.";
            otherTxt[43].text = "기록이 높을수록 \"획득 메달\"이 증가합니다.";
            otherTxt[41].fontSize = 30;
            otherTxt[42].fontSize = 30;
            otherTxt[43].fontSize = 30;

            otherTxt[44].text = "[상태] 창에서는 자신의 \"최고기록\" 및 \"순위\"를 확인할 수 있습니다.";
            otherTxt[45].text = "현재 돌멩이의 \"속도\"를 확인할 수 있습니다.";
            otherTxt[46].text = "보유하고 있는 \"메달\"의 수와 종류에 따라 \"초당 코인 증가량\"이 결정됩니다.";
            otherTxt[44].fontSize = 30;
            otherTxt[45].fontSize = 30;
            otherTxt[46].fontSize = 30;

            otherTxt[47].text = "[훈련] 창에서는 \"훈련도\"를 업그레이드 할 수 있습니다.";
            otherTxt[48].text = "\"백곰의 힘\"부터는 \"자동 훈련도\" 증가와 돌을 던질때 \"변신\"과 함께 \"보너스 속도\"\n가 추가됩니다.";
            otherTxt[49].text = "\"훈련\" Lv.1 당 돌멩이 속도가 \"0.1\"씩 증가합니다.";
            otherTxt[47].fontSize = 30;
            otherTxt[48].fontSize = 30;
            otherTxt[49].fontSize = 30;

            otherTxt[50].text = "[돌] 창에서는 \"돌멩이\"를 업그레이드 할 수 있습니다.";
            otherTxt[51].text = "각각의 돌멩이는 \"Lv.10\"까지 업그레이드 가능하고, \"줍기량\"이 +1씩 증가됩니다.";
            otherTxt[52].text = "다음 단계의 돌멩이로 변할때마다 \"돌멩이 속도\"가 1씩 증가합니다.";
            otherTxt[50].fontSize = 30;
            otherTxt[51].fontSize = 30;
            otherTxt[52].fontSize = 30;

            otherTxt[53].text = "[스킬] 창에서는 캐릭터를 보다 효율적으로 육성할 수 있는 스킬들이 있습니다.";
            otherTxt[54].text = "\"함선 등장\" 스킬 레벨에 따라 나오는 배들의 시간 주기가 단축됩니다.";
            otherTxt[55].text = "적절히 잘 활용하면 캐릭터의 빠른 성장이 가능합니다.";
            otherTxt[53].fontSize = 30;
            otherTxt[54].fontSize = 30;
            otherTxt[55].fontSize = 30;

            // Confirmation toasts. Slots 57 and 58 get the same text and keep their scene sizes.
            otherTxt[56].text = "구매 완료!";
            otherTxt[57].text = "획득!";
            otherTxt[58].text = "획득!";


            // Review request popup. The body in slot 60 uses a double newline to separate its
            // paragraphs.
            otherTxt[59].text = "게임 리뷰";
            otherTxt[60].text = "물수제비 클리커 게임 \"돌신\"을 재밌게 즐겨주셔서 대단히 감사드립니다.\n\n게임에 대한 리뷰 하나 부탁드려도 될까요?\n유저님의 리뷰 한개가 앞으로의 게임 제작에 큰 힘이됩니다!";
            otherTxt[61].text = "나중에";
            otherTxt[62].text = "좋아";
            otherTxt[59].fontSize = 50;
            otherTxt[60].fontSize = 25;
            otherTxt[61].fontSize = 30;
            otherTxt[62].fontSize = 30;

            // Quit confirmation, with its two answer buttons in 64 and 65, all left at their scene
            // sizes.
            otherTxt[63].text = "정말 종료할거에요?";
            otherTxt[64].text = "아니";
            otherTxt[65].text = "응";

            // Unlock requirements for slots 66 to 74. The levels 20 through 200 are literal
            // display text only, with no link here to any unlock check.
            otherTxt[66].text = "기본 훈련";
            otherTxt[67].text = "훈련 Lv.20 해제";
            otherTxt[68].text = "훈련 Lv.30 해제";
            otherTxt[69].text = "훈련 Lv.50 해제";
            otherTxt[70].text = "훈련 Lv.75 해제";
            otherTxt[71].text = "훈련 Lv.100 해제";
            otherTxt[72].text = "훈련 Lv.125 해제";
            otherTxt[73].text = "훈련 Lv.150 해제";
            otherTxt[74].text = "훈련 Lv.200 해제";
            otherTxt[66].fontSize = 25;
            otherTxt[67].fontSize = 25;
            otherTxt[68].fontSize = 25;
            otherTxt[69].fontSize = 25;
            otherTxt[70].fontSize = 25;
            otherTxt[71].fontSize = 25;
            otherTxt[72].fontSize = 25;
            otherTxt[73].fontSize = 25;
            otherTxt[74].fontSize = 25;

            // The first ten etcTxt slots all get the same upgrade label. Slots 10 to 17 are set
            // one by one after the loop.
            for (int i = 0; i < 10; i++)
            {
                etcTxt[i].text = "업그레이드";
            }
            // Slots 11 and 13 get the same note about scaling with training level. Only 10 and 12
            // are resized.
            etcTxt[10].text = "코인 구매";
            etcTxt[10].fontSize = 30;
            etcTxt[11].text = "훈련 Lv에 비례";
            etcTxt[12].text = "돌멩이 구매";
            etcTxt[12].fontSize = 30;
            etcTxt[13].text = "훈련 Lv에 비례";
            etcTxt[14].text = "구매하기";
            etcTxt[15].text = "구매하기";

            // Pause and start labels end etcTxt at slot 17, the highest index this method touches
            // in that array.
            etcTxt[16].text = "일시정지";
            etcTxt[17].text = "시작";
        }

        else if (num == 2)
        {
            //gameTxt
            gameTxt[0].text = "State";
            // The English branch writes the same slots as the Korean one with translated text.
            // When labels are added or moved, a slot's meaning must stay the same in both
            // branches, or switching language leaves mismatched labels.
            gameTxt[1].text = "Train";
            gameTxt[2].text = "Stone";
            gameTxt[3].text = "Mission";
            gameTxt[4].text = "Skill";
            gameTxt[5].text = "Shop";
            gameTxt[0].fontSize = 35;
            gameTxt[1].fontSize = 35;
            gameTxt[2].fontSize = 35;
            // Slot 3 gets 28 instead of 35, the only tab sized apart from the rest in this branch.
            gameTxt[3].fontSize = 28;
            gameTxt[4].fontSize = 35;
            gameTxt[5].fontSize = 35;

            gameTxt[6].text = "Train";
            gameTxt[7].text = "Pick up";
            gameTxt[6].fontSize = 35;
            gameTxt[7].fontSize = 25;

            // Newlines are inserted into longer English labels so they wrap over two lines where
            // the Korean text fits on one.
            gameTxt[8].text = "Train /\nPick up";
            gameTxt[9].text = "Skipping\nstone";
            gameTxt[8].fontSize = 25;
            gameTxt[9].fontSize = 25;

            gameTxt[10].text = "Best Score";
            gameTxt[11].text = "Ranking";
            gameTxt[10].fontSize = 26;
            gameTxt[11].fontSize = 26;

            gameTxt[12].text = "Reward";
            gameTxt[13].text = "Leader";
            gameTxt[14].text = "Share";
            gameTxt[12].fontSize = 25;
            gameTxt[13].fontSize = 25;
            gameTxt[14].fontSize = 25;

            gameTxt[15].text = "My Stone";
            gameTxt[16].text = "Stone speed";
            gameTxt[17].text = "Picking pets";
            gameTxt[18].text = "Show";
            gameTxt[15].fontSize = 26;
            gameTxt[16].fontSize = 26;
            gameTxt[17].fontSize = 26;
            gameTxt[18].fontSize = 22;

            // The per-second block mirrors the Korean sizes exactly: 25 for the heading and 20 for
            // the four amounts.
            gameTxt[19].text = "Coin/s";
            gameTxt[20].text = "500/s";
            gameTxt[21].text = "250/s";
            gameTxt[22].text = "75/s";
            gameTxt[23].text = "10/s";
            gameTxt[19].fontSize = 25;
            gameTxt[20].fontSize = 20;
            gameTxt[21].fontSize = 20;
            gameTxt[22].fontSize = 20;
            gameTxt[23].fontSize = 20;

            // English training names use size 23 against 30 in Korean, and several of them break
            // with a newline.
            gameTxt[24].text = "Strengthen muscle";
            gameTxt[25].text = "Strengthen wrist";
            gameTxt[26].text = "The power of a white bear";
            gameTxt[27].text = "Pitcher's fastball";
            gameTxt[28].text = "Free spin\nfree kick";
            gameTxt[29].text = "Full swing";
            gameTxt[30].text = "Super string\nserve";
            gameTxt[31].text = "Lightening\n bolts";
            gameTxt[32].text = "Flame punch";
            gameTxt[24].fontSize = 23;
            gameTxt[25].fontSize = 23;
            gameTxt[26].fontSize = 23;
            gameTxt[27].fontSize = 23;
            gameTxt[28].fontSize = 23;
            gameTxt[29].fontSize = 23;
            gameTxt[30].fontSize = 23;
            gameTxt[31].fontSize = 23;
            gameTxt[32].fontSize = 23;

            gameTxt[33].text = "Speed+1";
            gameTxt[34].text = "Speed+2";
            gameTxt[35].text = "Speed+3";
            gameTxt[36].text = "Speed+4";
            gameTxt[37].text = "Speed+5";
            gameTxt[38].text = "Speed+6";
            gameTxt[39].text = "Speed+7";
            gameTxt[33].fontSize = 23;
            gameTxt[34].fontSize = 23;
            gameTxt[35].fontSize = 23;
            gameTxt[36].fontSize = 23;
            gameTxt[37].fontSize = 23;
            gameTxt[38].fontSize = 23;
            gameTxt[39].fontSize = 23;

            // Stone names drop to size 24 from the Korean 30.
            gameTxt[40].text = "Big Stone";
            gameTxt[41].text = "Boulder";
            gameTxt[42].text = "Thick gravel";
            gameTxt[43].text = "Light gravel";
            gameTxt[44].text = "Shingle";
            gameTxt[45].text = "Light shingle";
            gameTxt[46].text = "Rainbow Gemstone";
            gameTxt[47].text = "Copper shingle";
            gameTxt[48].text = "Silver cobblestone";
            gameTxt[49].text = "Golden shingle";
            gameTxt[40].fontSize = 24;
            gameTxt[41].fontSize = 24;
            gameTxt[42].fontSize = 24;
            gameTxt[43].fontSize = 24;
            gameTxt[44].fontSize = 24;
            gameTxt[45].fontSize = 24;
            gameTxt[46].fontSize = 24;
            gameTxt[47].fontSize = 24;
            gameTxt[48].fontSize = 24;
            gameTxt[49].fontSize = 24;

            gameTxt[50].text = "Speed+1";
            gameTxt[51].text = "Speed+2";
            gameTxt[52].text = "Speed+3";
            gameTxt[53].text = "Speed+4";
            gameTxt[54].text = "Speed+5";
            gameTxt[55].text = "Speed+6";
            gameTxt[56].text = "Speed+7";
            gameTxt[57].text = "Speed+8";
            gameTxt[58].text = "Speed+9";
            gameTxt[59].text = "Speed+10";
            gameTxt[50].fontSize = 23;
            gameTxt[51].fontSize = 23;
            gameTxt[52].fontSize = 23;
            gameTxt[53].fontSize = 23;
            gameTxt[54].fontSize = 23;
            gameTxt[55].fontSize = 23;
            gameTxt[56].fontSize = 23;
            gameTxt[57].fontSize = 23;
            gameTxt[58].fontSize = 23;
            gameTxt[59].fontSize = 23;

            // Mission titles are sized 24 here, while the reward buttons in 65 to 69 keep 30 as in
            // Korean.
            gameTxt[60].text = "Collect coins.";
            gameTxt[61].text = "I need stones.";
            gameTxt[62].text = "Effort does not betray.";
            gameTxt[63].text = "Find a light stone.";
            gameTxt[64].text = "For a new record.";
            gameTxt[60].fontSize = 24;
            gameTxt[61].fontSize = 24;
            gameTxt[62].fontSize = 24;
            gameTxt[63].fontSize = 24;
            gameTxt[64].fontSize = 24;

            gameTxt[65].text = "Reward";
            gameTxt[66].text = "Reward";
            gameTxt[67].text = "Reward";
            gameTxt[68].text = "Reward";
            gameTxt[69].text = "Reward";
            gameTxt[65].fontSize = 30;
            gameTxt[66].fontSize = 30;
            gameTxt[67].fontSize = 30;
            gameTxt[68].fontSize = 30;
            gameTxt[69].fontSize = 30;

            gameTxt[70].text = "Ship appeared.";
            gameTxt[71].text = "Full power";
            gameTxt[72].text = "A master of stone picking.";
            gameTxt[73].text = "Super training";
            gameTxt[74].text = "Stone collector";
            gameTxt[75].text = "For top ranking!";
            gameTxt[70].fontSize = 24;
            gameTxt[71].fontSize = 24;
            gameTxt[72].fontSize = 24;
            gameTxt[73].fontSize = 24;
            gameTxt[74].fontSize = 24;
            gameTxt[75].fontSize = 24;

            // Activation buttons 76 to 81 get no font size, as in the Korean branch.
            gameTxt[76].text = "Activation";
            gameTxt[77].text = "Activation";
            gameTxt[78].text = "Activation";
            gameTxt[79].text = "Activation";
            gameTxt[80].text = "Activation";
            gameTxt[81].text = "Activation";
            gameTxt[82].text = "Training increased by two times for 30 seconds.";
            gameTxt[83].text = "Picking stone increased by two times for 30 seconds.";
            gameTxt[84].text = "Automated training\nfor 60 seconds.";
            gameTxt[85].text = "Automated picking stone for 60 seconds.";
            gameTxt[86].text = "The speed of stone increased during one game.";
            gameTxt[82].fontSize = 25;
            gameTxt[83].fontSize = 25;
            gameTxt[84].fontSize = 25;
            gameTxt[85].fontSize = 25;
            gameTxt[86].fontSize = 25;



            // Goal lines use size 45 here against 50 in Korean, and slot 1 wraps with a newline.
            otherTxt[0].text = "Let's get 10 stones.";
            otherTxt[1].text = "Achieve 25M\nstone throws!";
            otherTxt[0].fontSize = 45;
            otherTxt[1].fontSize = 45;

            otherTxt[2].text = "Skipping stone";
            otherTxt[3].text = "Number of stones to use";
            otherTxt[4].text = "Reward";
            otherTxt[2].fontSize = 32;
            otherTxt[3].fontSize = 32;
            otherTxt[4].fontSize = 40;

            // Pet shop labels mirror the Korean block, with smaller sizes for the longer English
            // text.
            otherTxt[5].text = "Pet sale";
            otherTxt[6].text = "A chicken lays on\na stone.";
            otherTxt[7].text = "A duck lays on\na stone.";
            otherTxt[8].text = "Automatically increased stones. +1 / sec.";
            otherTxt[9].text = "Automatically increased stones. +2 / sec.";
            otherTxt[10].text = "Get it";
            otherTxt[11].text = "Get it";
            otherTxt[12].text = "None";
            otherTxt[13].text = "None";
            otherTxt[6].fontSize = 23;
            otherTxt[7].fontSize = 23;
            otherTxt[8].fontSize = 20;
            otherTxt[9].fontSize = 20;

            otherTxt[14].text = "Record Reward";
            otherTxt[15].text = "Your highest record is initialized with the compensation.\nThe ranking remains unchanged.";
            otherTxt[16].text = "Exchange";
            otherTxt[14].fontSize = 30;
            otherTxt[15].fontSize = 25;
            otherTxt[16].fontSize = 30;

            // The comments on the following lines give the Korean label for each setting. The
            // title here is sized 30 rather than the Korean 50.
            otherTxt[17].text = "Setting";
            otherTxt[18].text = "BGM\nOn/Off"; // 배경음
            otherTxt[19].text = "SFX\nOn/Off"; // 효과음
            otherTxt[20].text = "Good!"; // 좋아요
            otherTxt[21].text = "Reviews"; // 리뷰 남기기
            otherTxt[22].text = "Language"; // 언어 변경
            otherTxt[23].text = "Share\nto Friends"; // 친구에게 공유
            otherTxt[24].text = "Help"; // 게임 방법
            otherTxt[25].text = "Contact us"; // 문의
            otherTxt[17].fontSize = 30;
            otherTxt[18].fontSize = 30;
            otherTxt[19].fontSize = 30;
            otherTxt[20].fontSize = 30;
            otherTxt[21].fontSize = 30;
            otherTxt[22].fontSize = 30;
            otherTxt[23].fontSize = 30;
            otherTxt[24].fontSize = 30;
            otherTxt[25].fontSize = 30;


            // As in Korean, only slots 27 and 30 are resized, and slot 30 wraps with a newline.
            otherTxt[26].text = "Skipping Stone..";
            otherTxt[27].text = "Rescue the stone";
            otherTxt[27].fontSize = 26;
            otherTxt[28].text = "Stop";
            otherTxt[29].text = "Rescue";
            otherTxt[30].text = "There are not enough\ngolden stones!";
            otherTxt[30].fontSize = 42;

            otherTxt[31].text = "Result"; // 결과
            otherTxt[32].text = "Record"; // 기록
            otherTxt[33].text = "Reward"; // 보상
            otherTxt[34].text = "OK"; // 확인


            // Help titles and tabs 35 to 40 keep their scene sizes in both branches. Only the
            // description lines after them are resized, to 25 here.
            otherTxt[35].text = "How to play"; // 게임방법
            otherTxt[36].text = "Skipping\nstone"; // 돌튕기기
            otherTxt[37].text = "State"; // 상태
            otherTxt[38].text = "Train";
            otherTxt[39].text = "Stone";
            otherTxt[40].text = "Skill";
            otherTxt[41].text = "[Skipping Stone] is the main content of the game. Depending on the stone type and speed, the \"jump speed\" and \"distance per jump\" increase.";
            otherTxt[42].text = "When the \"center\" of the stone exactly matches the \"center\" point of the shadow circle, you can jump to Perfect.";
            // The trailing newline here, as in slots 48 and 55, is part of the displayed string
            // and adds an empty last line.
            otherTxt[43].text = "The higher the record, the more \"earned medals\" you have.\n"; 
            otherTxt[41].fontSize = 25;
            otherTxt[42].fontSize = 25;
            otherTxt[43].fontSize = 25;


            otherTxt[44].text = "In the [Status] window, you can check your \"Highest Record\" and \"Rank\"."; // [상태]창에서는 자신의 "최고 기록"과 "순위"를 확인할 수 있습니다."
            otherTxt[45].text = "You can see the \"speed\" of the current stone."; // "현재 돌멩이의 "속도"를 확인할 수 있습니다."
            otherTxt[46].text = "Depending on the number and type of \"Medals\" you have, \"Coin increase per second\" is determined."; // 보유하고 있는" 메달 "의 갯수와 종류에 따라, "초당 코인 증가량" 이 결정됩니다.";
            otherTxt[44].fontSize = 25;
            otherTxt[45].fontSize = 25;
            otherTxt[46].fontSize = 25;


            otherTxt[47].text = "In the [Train] window, you can upgrade \"Training \"."; // [훈련]창에서는 "훈련도"를 업그레이드 할 수 있습니다.";
            otherTxt[48].text = "From \"the power of the white bear\" to \"automatic training\" increase when you throw stones \"transformation\" with \"bonus speed\" is added.\n";
            otherTxt[49].text = "\"Training\" per Lv.1. The speed of the stones increases by \"0.1\".";
            otherTxt[47].fontSize = 25;
            otherTxt[48].fontSize = 25;
            otherTxt[49].fontSize = 25;


            otherTxt[50].text = "You can upgrade \"stones\" in the [Stone] window."; // [ "돌멩이 " ]창에서는 "업그레이드"를 할 수 있습니다.";
            otherTxt[51].text = "Each stone can be upgraded to \"Lv.10\", and the \"amount of picking\" is increased by +1."; // 각 "스톤"은 "Lv.10"으로 업그레이드 할 수 있으며 "줍는 양"이 + 1만큼 증가합니다.";
            otherTxt[52].text = "Each time you change to the next level of stones, the \"stonespeed\" will increase by 1."; // 스톤의 다음 레벨로 변할 때마다 "스톤"스피드 "가 1 증가합니다.";
            otherTxt[50].fontSize = 25;
            otherTxt[51].fontSize = 25;
            otherTxt[52].fontSize = 25;


            otherTxt[53].text = "In the [Skill] window, there are some skills that can help you develop your character more efficiently."; // [ "기술"] 창에는 캐릭터를 보다 효율적으로 개발할 수있는 몇 가지 기능이 있습니다.";
            otherTxt[54].text = "\"Ship Appearance\" shortens the time period of ships coming out according to skill level."; // "선박 등장"은 기술 수준에 따라 선박이 나오는 시간을 단축시킵니다.";
            otherTxt[55].text = "If you use it properly, you can grow your character fast.\n"; // 적절하게 사용하면 캐릭터의 성장을 빠르게 할 수 있습니다.";
            otherTxt[53].fontSize = 25;
            otherTxt[54].fontSize = 25;
            otherTxt[55].fontSize = 25;


            // Confirmation toasts, unsized as in the Korean branch.
            otherTxt[56].text = "Bought!"; // 구매 완료!
            otherTxt[57].text = "Got!"; // 획득
            otherTxt[58].text = "Got!"; // 획득

            otherTxt[59].text = "Please Review"; // 게임 리뷰
            otherTxt[60].text = "Thank you very much for enjoying our game.\n\nCan I have a review of the game?\nYour review will be a great force in the future game production:)";
            otherTxt[61].text = "Later"; // 나중에
            otherTxt[62].text = "Sure"; // 좋아
            otherTxt[59].fontSize = 45;
            otherTxt[60].fontSize = 25;
            otherTxt[61].fontSize = 30;
            otherTxt[62].fontSize = 30;

            // Quit confirmation texts, left at their scene sizes as in the Korean branch.
            otherTxt[63].text = "Will you quit?"; // 퇴장 할 예정인가요?
            otherTxt[64].text = "No"; // 아니오
            otherTxt[65].text = "Yes"; // 예

            // Unlock labels use size 22 here instead of the Korean 25.
            otherTxt[66].text = "Basic training.";
            otherTxt[67].text = "Unlocked in training lv.20";
            otherTxt[68].text = "Unlocked in training lv.30";
            otherTxt[69].text = "Unlocked in training lv.50"; // 훈련 lv.50에 잠금 해제
            otherTxt[70].text = "Unlocked in training lv.75"; // 훈련 lv.75에 잠금 해제
            otherTxt[71].text = "Unlocked in training lv.100"; // 훈련에서 Lv.100 잠금 해제
            otherTxt[72].text = "Unlocked in training lv.125"; // 훈련 lv.125에 잠금 해제
            otherTxt[73].text = "Unlocked in training lv.150"; // 훈련에서 lv.150 잠금 해제
            otherTxt[74].text = "Unlocked in training lv.200"; // 훈련에서 lv.200 잠금 해제
            otherTxt[66].fontSize = 22;
            otherTxt[67].fontSize = 22;
            otherTxt[68].fontSize = 22;
            otherTxt[69].fontSize = 22;
            otherTxt[70].fontSize = 22;
            otherTxt[71].fontSize = 22;
            otherTxt[72].fontSize = 22;
            otherTxt[73].fontSize = 22;
            otherTxt[74].fontSize = 22;

            // Same ten-slot loop as the Korean branch, writing the English upgrade label.
            for (int i = 0; i < 10; i++)
            {
                etcTxt[i].text = "Upgrade";
            }
            // Only slots 10 and 12 are resized, to 25 here against 30 in Korean.
            etcTxt[10].text = "Buy coins";
            etcTxt[10].fontSize = 25;
            etcTxt[11].text = "Affected by training lv";
            etcTxt[12].text = "Buy stones";
            etcTxt[12].fontSize = 25;
            etcTxt[13].text = "Affected by training lv";
            etcTxt[14].text = "Get it";
            etcTxt[15].text = "Get it";

            etcTxt[16].text = "Pause";
            etcTxt[17].text = "Start";
        }
        // Runs after either branch and for any other num too, storing the choice under the key
        // Start reads. For example, picking 2 on the panel saves 2, the reload below runs Start
        // again, which reads 2 and calls ChangeLanguage(2).
        PlayerPrefs.SetInt("PlayerLanguage", num);
        // Reloads only while the panel is active in the hierarchy, which also needs all its
        // parents to be active. A choice made on the shown panel reloads the scene, while a call
        // from Start with the panel hidden only updates the texts in place.
        if(languagePanel.activeInHierarchy)
            SceneManager.LoadScene("Main");
    }
}
