/*
 * Spawns monsters that cross the screen, turns taps on them into a shot animation and a coin
 * reward, and occasionally spawns a bonus creature that gives one gold stone when tapped.
 * ShowMonster keeps each live monster in four parallel lists (object, side, speed, hit lock);
 * Update moves every unlocked entry, and a tap locks its entry and starts ShowStoneEffect. That
 * coroutine then runs ShowHitEffect, which pays the coins, calls DiappearMob to remove all four
 * list entries at one index, and destroys the object. Both spawners do nothing while
 * leagueMgr.gameStart is true.
 */
using System.Collections.Generic;
using UnityEngine;

public class MonsterManager : MonoBehaviour
{
    public DataManager dataMgr;
    public SpriteRenderer charSprite;
    public TrainManager trainMgr;
    public Animator charAnim;
    public LeagueManager leagueMgr;
    public SoundManager soundMgr;
    public GameObject quitPanel;

    /// <summary>
    /// Gates tap handling and the quit key; monsters still move when it is false.
    /// </summary>
    public bool isMain;

    /// <summary>
    /// Parallel lists: index i in each describes the same monster, so entries must always be added
    /// and removed together (see ShowMonster and DiappearMob). Side 1 enters from the left, 2 from
    /// the right.
    /// </summary>
    List<GameObject> mobs = new List<GameObject>();
    List<int> mobSide = new List<int>();
    List<float> mobSpeed = new List<float>();
    List<bool> mobHitLock = new List<bool>();

    /// <summary>
    /// Coin value of the last hit monster, set by CheckMobCoin and read immediately afterwards in
    /// ShowHitEffect.
    /// </summary>
    private ulong mobCoin;
    /// <summary>
    /// True while a bonus creature can be caught; tapping it clears the flag, which also ends the
    /// movement loop in MoveMob.
    /// </summary>
    public bool isGoldSpawn;
    /// <summary>
    /// Only the most recently spawned bonus creature is tracked.
    /// </summary>
    private GameObject goldMobObject;

    void Start()
    {
        isMain = true;
        // Bonus creatures are scheduled from the start; regular monsters only appear once
        // SpawnRepeating is called.
        GoldSpawnRepeating();
    }

    public void SpawnRepeating()
    {
        // Cancelling first keeps repeated calls from stacking several spawn schedules.
        if (IsInvoking("ShowMonster")) {
            CancelInvoke("ShowMonster");
        }
        int mLevel = dataMgr.GetMobSkillLevel();
        // Interval shrinks by 0.5 s per skill level: level 1 gives 25 s, level 10 gives 20.5 s.
        float mobInterval = (mLevel * (-0.5f)) + 25.5f;

        // The first spawn comes after a random delay between 1 s and one full interval.
        InvokeRepeating("ShowMonster", Random.Range(1f, mobInterval), mobInterval);
    }

    void GoldSpawnRepeating()
    {
        if(IsInvoking("ShowGoldMonster"))
        {
            CancelInvoke("ShowGoldMonster");
        }
        float goldMobInterval = 60f;

        // A bonus creature is attempted every 60 s, with the first after 60 s.
        InvokeRepeating("ShowGoldMonster", goldMobInterval, goldMobInterval);
    }

    void ShowGoldMonster()
    {
        if(leagueMgr.gameStart == false)
        {
            // Integer Random.Range excludes its maximum, so Ran is 1 to 3 and selects the prefab
            // GoldMonster1 to GoldMonster3.
            int Ran = Random.Range(1, 4);
            int RanSide = Random.Range(1, 3);   // 1 - left , 2 - right
            int stoneStatus = dataMgr.GetStoneStatus();

            // A type 3 left alone drifts on; it goes when the next one comes.
            if (goldMobObject != null) {
                Destroy(goldMobObject);
            }
            goldMobObject = Instantiate(Resources.Load("GoldMonster" + Ran)) as GameObject;
            // Types 1 and 3 get a position here; type 2 keeps its prefab position and is moved by
            // its animator in MoveMob.
            if(RanSide == 1)
            {
                if(Ran == 1)
                {
                    goldMobObject.transform.position = new Vector2(Random.Range(-4f, 0f), 0.6f);
                }
                else if (Ran == 3)
                {
                    goldMobObject.transform.position = new Vector2(-5f, Random.Range(2.2f, 3.5f));
                }
            }
            else if(RanSide == 2)
            {
                if (Ran == 1)
                {
                    goldMobObject.transform.position = new Vector2(Random.Range(0f, 4f), 0.6f);
                }
                else if (Ran == 3)
                {
                    goldMobObject.transform.position = new Vector2(5, Random.Range(2.2f, 3.5f));
                    // Flipped so the sprite faces left as it travels from the right edge.
                    goldMobObject.GetComponent<SpriteRenderer>().flipX = true;
                }
            }
            isGoldSpawn = true;
            StartCoroutine(MoveMob(Ran, RanSide));
        }
    }

    void ShowMonster() {
        if (leagueMgr.gameStart == false) {

            // Side 1 spawns at x = -5 and moves right; side 2 spawns at x = 5, is flipped and
            // moves left.
            int Ran = Random.Range(1, 3);   // 1 - Left, 2 - Right
            float RanSpeed = 0f;
            GameObject mob = null;
            int RanMobNum = 0;

            int stoneStatus = dataMgr.GetStoneStatus();

            // Higher stone status picks higher prefab numbers and faster speeds. Example: status 4
            // picks Monster3 to Monster6 (max excluded) at 2.25 to 3 units per second.
            if(stoneStatus == 0)
            {
                RanMobNum = Random.Range(1, 4);
                RanSpeed = Random.Range(1f, 1.5f);
            }
            else if(stoneStatus == 1)
            {
                RanMobNum = Random.Range(1, 4);
                RanSpeed = Random.Range(1.25f, 1.75f);
            }
            else if(stoneStatus == 2)
            {
                RanMobNum = Random.Range(2, 5);
                RanSpeed = Random.Range(1.5f, 2f);
            }
            else if (stoneStatus == 3)
            {
                RanMobNum = Random.Range(2, 6);
                RanSpeed = Random.Range(1.75f, 2.5f);
            }
            else if (stoneStatus == 4)
            {
                RanMobNum = Random.Range(3, 7);
                RanSpeed = Random.Range(2.25f, 3f);
            }
            else if (stoneStatus == 5)
            {
                RanMobNum = Random.Range(4, 8);
                RanSpeed = Random.Range(2.5f, 3.5f);
            }
            else if (stoneStatus == 6)
            {
                RanMobNum = Random.Range(5, 9);
                RanSpeed = Random.Range(3f, 3.75f);
            }
            else if (stoneStatus == 7)
            {
                RanMobNum = Random.Range(7, 11);
                RanSpeed = Random.Range(3.25f, 4f);
            }
            else if (stoneStatus == 8)
            {
                RanMobNum = Random.Range(8, 13);
                RanSpeed = Random.Range(4f, 5.5f);
            }
            else if (stoneStatus == 9)
            {
                RanMobNum = Random.Range(9, 14);
                RanSpeed = Random.Range(4.5f, 6.5f);
            }

            mob = Instantiate(Resources.Load("Monster" + RanMobNum)) as GameObject;

            if (Ran == 1)
            {
                mob.transform.position = new Vector3(-5f, Random.Range(2.9f, 4f), 3.5f);
            }
            else if (Ran == 2) {
                mob.transform.position = new Vector3(5f, Random.Range(2.9f, 4f), 3.5f);
                mob.GetComponent<SpriteRenderer>().flipX = true;
            }

            // All four lists are appended together so the index stays shared.
            mobs.Add(mob);
            mobSide.Add(Ran);
            mobSpeed.Add(RanSpeed);
            mobHitLock.Add(false);
        }
    }

    void Update()
    {
        if (isMain)
        {
            RaycastHit hit;

            if (trainMgr.trainStart)
            {
                // Uses 3D physics, so only objects with 3D colliders within 50 units of the camera
                // ray can be hit.
                if (Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 50f))
                {
                    for (int i = 0; i < mobHitLock.Count; i++)
                    {
                        if (hit.transform.gameObject.tag == "MONSTER" && mobs.Contains(hit.transform.gameObject) && mobHitLock[mobs.IndexOf(hit.transform.gameObject)] == false)
                        {
                            StartCoroutine(ShowStoneEffect(hit.transform));
                            // Locking the entry stops its movement in the loop below and keeps a
                            // second tap on the same monster from starting another shot.
                            mobHitLock[mobs.IndexOf(hit.transform.gameObject)] = true;
                            break;
                        }
                    }
                    // Catching the bonus creature pays out through ShowHitEffect mode 2 and clears
                    // isGoldSpawn so it cannot be collected twice.
                    if (isGoldSpawn && hit.transform.gameObject.tag == "GOLD_MONSTER")
                    {
                        StartCoroutine(ShowHitEffect(hit.transform.gameObject, 2));
                        isGoldSpawn = false;
                    }
                }
            }
            // On Android the back button arrives as KeyCode.Escape, so it opens the quit
            // confirmation.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (!quitPanel.activeInHierarchy)
                {
                    quitPanel.SetActive(true);
                }
            }
        }

        for (int i = 0; i < mobs.Count; i++)
        {
            // Locked monsters stay still while their hit sequence plays.
            if (mobHitLock[i] == false) 
            {
                if(mobSide[mobs.IndexOf(mobs[i])] == 1) 
                {
                    mobs[mobs.IndexOf(mobs[i])].transform.Translate(Vector2.right * Time.deltaTime * mobSpeed[mobs.IndexOf(mobs[i])]);
                }else if(mobSide[mobs.IndexOf(mobs[i])] == 2)
                {
                    mobs[mobs.IndexOf(mobs[i])].transform.Translate(Vector2.left * Time.deltaTime * mobSpeed[mobs.IndexOf(mobs[i])]);
                }
            }
        }
    }

    public void DiappearMob(GameObject go)
    {
        // Each removal re-looks up the index in mobs, and mobs itself is shrunk last so that
        // lookup stays valid for the three other lists.
        mobHitLock.RemoveAt(mobs.IndexOf(go));
        mobSide.RemoveAt(mobs.IndexOf(go));
        mobSpeed.RemoveAt(mobs.IndexOf(go));
        mobs.RemoveAt(mobs.IndexOf(go));
    }

    System.Collections.IEnumerator ShowStoneEffect(Transform mob)
    {
        // The monster's x position picks which way the character faces and where the three ripple
        // pieces appear, one band per range of x.
        float mobXpos = mob.position.x;
        float effectXpos_1 = 0f, effectXpos_2 = 0f, effectXpos_3 = 0f;   // Bomb Ripple Effect 3 Pieces move Position 

        if (mobXpos < 0)
        {
            if (charSprite.flipX == false) {
                charSprite.flipX = true;
            }


            // Example: a monster at x = -2.0 falls in the band from -2.35 to -1.35, so the ripples
            // land at -0.35, -1.0 and -1.4, running outward toward it.
            if (mobXpos < -3f)
            {
                effectXpos_3 = -2.5f;
                effectXpos_2 = -1.75f;
                effectXpos_1 = -1.08f;
            }
            else if(mobXpos >= -3 && mobXpos <= -2.35f)
            {
                effectXpos_3 = -2.2f;
                effectXpos_2 = -1.5f;
                effectXpos_1 = -0.55f;
            }else if(mobXpos > -2.35 && mobXpos <= -1.35f)
            {
                effectXpos_3 = -1.4f;
                effectXpos_2 = -1.0f;
                effectXpos_1 = -0.35f;
            }else if(mobXpos > -1.35f && mobXpos < 0)
            {
                effectXpos_3 = -0.13f;
                effectXpos_2 = -0.24f;
                effectXpos_1 = -0.35f;
            }

            GameObject ExclamMark = Instantiate(Resources.Load("ExclamMark")) as GameObject;
            // Parented to the monster, so it moves with it and is destroyed along with it.
            ExclamMark.transform.SetParent(mob);
            ExclamMark.transform.localPosition = new Vector2(0.95f, 1.15f);
        }
        else if (mobXpos >= 0)
        {
            if (charSprite.flipX == true) {
                charSprite.flipX = false;
            }

            if (mobXpos > 3f)
            {
                effectXpos_3 = 2.5f;
                effectXpos_2 = 1.75f;
                effectXpos_1 = 0.8f;
            }
            else if(mobXpos <= 3 && mobXpos >= 2.35f)
            {
                effectXpos_3 = 2.2f;
                effectXpos_2 = 1.5f;
                effectXpos_1 = 0.55f;
            }else if(mobXpos < 2.35 && mobXpos >= 1.35f)
            {
                effectXpos_3 = 1.4f;
                effectXpos_2 = 1.0f;
                effectXpos_1 = 0.35f;
            }else if(mobXpos < 1.35f && mobXpos > 0)
            {
                effectXpos_3 = 0.13f;
                effectXpos_2 = 0.24f;
                effectXpos_1 = 0.35f;
            }

            GameObject ExclamMark = Instantiate(Resources.Load("ExclamMark")) as GameObject;
            // Mirrored and placed on the other side of the monster to match the right-hand case.
            ExclamMark.GetComponent<SpriteRenderer>().flipX = true;
            ExclamMark.transform.SetParent(mob);
            ExclamMark.transform.localPosition = new Vector2(-0.95f, 1.15f);
        }

        // Timeline: shoot pose for 0.3 s, the three ripples 0.1 s apart, then the hit effect
        // starts, and the ripples are removed 0.2 s apart.
        charAnim.SetBool("ShootBoy", true);

        yield return new WaitForSeconds(0.3f);

        charAnim.SetBool("ShootBoy", false);

        // Show Three Pieces Ripple Effect (Boom Effect)
        GameObject ripple1 = Instantiate(Resources.Load("RippleEffect1")) as GameObject;
        ripple1.transform.position = new Vector2(effectXpos_1, 1.69f);

        yield return new WaitForSeconds(0.1f);

        GameObject ripple2 = Instantiate(Resources.Load("RippleEffect2")) as GameObject;
        ripple2.transform.position = new Vector2(effectXpos_2, 2.02f);

        yield return new WaitForSeconds(0.1f);

        GameObject ripple3 = Instantiate(Resources.Load("RippleEffect3")) as GameObject;
        ripple3.transform.position = new Vector2(effectXpos_3, 2.44f);

        StartCoroutine(ShowHitEffect(mob.gameObject, 1));

        yield return new WaitForSeconds(0.2f);

        Destroy(ripple1);

        yield return new WaitForSeconds(0.2f);

        Destroy(ripple2);

        yield return new WaitForSeconds(0.2f);

        Destroy(ripple3);
    }
    
    /// <summary>
    /// Mode 1 is a regular monster hit (bomb, coins, removal from the lists); mode 2 is a bonus
    /// creature catch (bonus effect plus one gold stone).
    /// </summary>
    System.Collections.IEnumerator ShowHitEffect(GameObject mob, int num)
    {
        GameObject hitEffect = null;
        GameObject afterHitEffect = null;

        if (num == 1)
        {
            hitEffect = Instantiate(Resources.Load("BombEffect")) as GameObject;
            soundMgr.BombSoundOn();
        }
        else if(num == 2)
        {
            yield return new WaitForSeconds(0.1f);

            hitEffect = Instantiate(Resources.Load("BonusEffect")) as GameObject;
            soundMgr.BonusSoundOn();
        }

        if (mob != null) {
            hitEffect.transform.position = mob.transform.position;
        }

        if (num == 2)
        {
            afterHitEffect = Instantiate(Resources.Load("GoldEffect")) as GameObject;
            soundMgr.GoldSoundOn();
            // Each bonus catch adds exactly one gold stone.
            int pGoldStone = dataMgr.GetGoldStone();
            pGoldStone++;
            dataMgr.SetGoldStone(pGoldStone);
            if (mob != null) {
                afterHitEffect.transform.position = new Vector3(mob.transform.position.x, mob.transform.position.y, mob.transform.position.z);
            }
        }
        yield return new WaitForSeconds(0.25f);

        if (num == 1)
        {
            afterHitEffect = Instantiate(Resources.Load("CoinEffect")) as GameObject;
            soundMgr.CoinSoundOn();

            // Sets mobCoin, which the floating text and the coin total below both read.
            CheckMobCoin(mob);

            afterHitEffect.gameObject.GetComponentInChildren<TextMesh>().text = dataMgr.ChangeNumber(mobCoin);
            // Removes the monster's entries from the parallel lists before the object is destroyed
            // further down.
            DiappearMob(mob);
            ulong pCoin = dataMgr.GetCoin();
            pCoin = pCoin + mobCoin;
            dataMgr.SetCoin(pCoin);

            afterHitEffect.transform.position = new Vector3(mob.transform.position.x, mob.transform.position.y, mob.transform.position.z);
        }

        yield return new WaitForSeconds(0.2f);

        Destroy(hitEffect);

        if (mob != null) {
            Destroy(mob);
        }

        yield return new WaitForSeconds(0.45f);

        Destroy(afterHitEffect);
    }

    /// <summary>
    /// Coin value grows geometrically with train level: (5000 × (1.15^L − 1) / 0.15 + 1) × a random
    /// 0.5 to 1.5, truncated. Level 1 gives 5001 × factor, so 2500 to 7501; level 2 gives 10751 ×
    /// factor.
    /// </summary>
    void CheckMobCoin(GameObject mob)
    {
        int trainLevel = dataMgr.GetTrainLevel();

        if (trainLevel == 0)
        {
            // Level 0 is paid as level 1, so the base value is never just 1.
            trainLevel = 1;
        }

        mobCoin = (ulong)(((5000f * (Mathf.Pow(1.15f, trainLevel) - 1f) / 0.15f) + 1f) * Random.Range(0.5f, 1.5f));
    }

    System.Collections.IEnumerator MoveMob(int mobNum, int mobSide)
    {
        if(mobNum == 1)
        {
            // Type 1 stays for 3 s and is then removed if it still exists.
            yield return new WaitForSeconds(3f);
            if (goldMobObject != null) {
                Destroy(goldMobObject);
            }
        }
        else if(mobNum == 2)
        {
            Animator mobAnimator = goldMobObject.GetComponent<Animator>();
            if ( mobSide == 1)
            {
                mobAnimator.SetBool("LeftDolphine", true);
                if (!isGoldSpawn)
                {
                    mobAnimator.SetBool("LeftDolphine", false);
                }
            }else if (mobSide == 2)
            {
                mobAnimator.SetBool("RightDolphine", true);
                if (!isGoldSpawn)
                {
                    mobAnimator.SetBool("RightDolphine", false);
                }
            }
        }
        else if (mobNum == 3)
        {
            // Type 3 drifts sideways every frame at 1 to 2 units per second until it is destroyed
            // or caught.
            float RanSpeed = Random.Range(1f, 2f);
            GameObject goldMob = goldMobObject;

            while (goldMob != null && isGoldSpawn)
            {
                if (mobSide == 1)
                {
                    goldMob.transform.Translate(Vector2.right * Time.deltaTime * RanSpeed);
                }
                else if (mobSide == 2)
                {
                    goldMob.transform.Translate(Vector2.left * Time.deltaTime * RanSpeed);
                }
                yield return null;
            }
        }

    }

    public void ButtonQuit()
    {
        soundMgr.ButtonPushSoundOn();
        // Writes PlayerPrefs to disk before the app closes.
        PlayerPrefs.Save();

        Application.Quit();
    }

    public void ButtonQuitCancel()
    {
        soundMgr.ButtonBackSoundOn();
        quitPanel.SetActive(false);
    }

    /// <summary>
    /// Removes every object tagged MONSTER from the parallel lists and the scene, but for those
    /// being hit, which their hit sequence removes; the early exit skips the scene search when
    /// nothing is tracked.
    /// </summary>
    public void DeleteMob()
    {
        if(mobs.Count > 0)
        {
            GameObject[] outObstacles = GameObject.FindGameObjectsWithTag("MONSTER");
            for (int i = 0; i < outObstacles.Length; i++)
            {
                if (mobs.Contains(outObstacles[i]) && mobHitLock[mobs.IndexOf(outObstacles[i])] == false)
                {
                    DiappearMob(outObstacles[i]);
                    Destroy(outObstacles[i]);
                }
            }
        }
    }
}
