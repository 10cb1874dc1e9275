using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GoldColManager : MonoBehaviour
{
    MonsterManager monMgr;
	void Start ()
    {
        monMgr = GameObject.Find("MonsterManager").GetComponent<MonsterManager>();
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("DISAPPEAR_ZONE"))
        {
            Destroy(this.gameObject);
            monMgr.isGoldSpawn = false;
        }
        if (col.CompareTag("STONE_DEAD"))
        {
            Destroy(this.gameObject);
            monMgr.isGoldSpawn = false;
        }
    }
    public void DisappearDolphine()
    {
        monMgr.isGoldSpawn = false;
        StartCoroutine(ShowOffDolphine());
    }

    IEnumerator ShowOffDolphine()
    {
        yield return new WaitForSeconds(1f);
        Destroy(this.gameObject);
    }
}
