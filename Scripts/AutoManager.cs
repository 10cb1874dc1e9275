/*
 * Adds coins once per second at a rate set by the medal counts stored in DataManager. SetAutoMedal
 * must be called first to compute the per-second amount and start the timer. Update then counts
 * down one second and adds that amount to the stored coin total each time the timer passes zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoManager : MonoBehaviour
{
    public DataManager dataMgr;
    public Text autoCoinTxt;
    private ulong autoCoin;
    private bool autoStart = false;
    private float coinTimeLeft = 1.0f;
    // Update is called once per frame
    void Update()
    {
        if (autoStart)
        {
            if (coinTimeLeft >= 0)
            {
                coinTimeLeft -= Time.deltaTime;
                if (coinTimeLeft < 0)
                {
                    AddCoin();
                    // The next second is measured from the frame that crossed zero.
                    coinTimeLeft = 1.00f;
                }
            }
        }
    }

    public ulong GetAutoCoin()
    {
        return autoCoin;
    }
    public void SetAutoMedal()
    {
        int oreInt = dataMgr.GetMedal(1);
        int silInt = dataMgr.GetMedal(2);
        int goldInt = dataMgr.GetMedal(3);
        int ruby = dataMgr.GetMedal(4);
        //자동 재화 증가량 기준 1초 -> 오리하르콘 : 10, 실버 : 75, 골드 : 250, 루비 : 500
        autoCoin = ((ulong)oreInt * 10) + ((ulong)silInt * 75) + ((ulong)goldInt * 250) + ((ulong)ruby * 500);
        // autoStart is never set back to false, so a later result of zero keeps the timer running
        // and adds zero each tick.
        if (autoCoin > 0)
        {
            autoStart = true;
        }
        autoCoinTxt.text = dataMgr.ChangeNumber(autoCoin);
    }

    private void AddCoin()
    {
        ulong pCoin = dataMgr.GetCoin();
        pCoin += autoCoin;
        dataMgr.SetCoin(pCoin);
    }
}
