/*
 * When this object enters a 3D trigger tagged DISAPPEAR_ZONE, it reports itself to MonsterManager
 * and destroys itself.
 */
using UnityEngine;

public class ColManager : MonoBehaviour
{
    MonsterManager monMgr;

    // Start is called before the first frame update
    void Start()
    {
        monMgr = GameObject.Find("MonsterManager").GetComponent<MonsterManager>();
    }


    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("DISAPPEAR_ZONE"))
        {
            monMgr.DiappearMob(this.gameObject);
            // Unity's Destroy takes effect at the end of the frame, so the object is still valid
            // during the MonsterManager call above.
            Destroy(this.gameObject);
        }
    }
}
