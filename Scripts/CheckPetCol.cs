/*
 * Turns the object 180 degrees about the Y axis each time its 2D trigger meets a collider tagged
 * PETCOL.
 */
using UnityEngine;

public class CheckPetCol : MonoBehaviour
{
    //토끼의 플립 조절 스크립트 중 하나이다.
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("PETCOL"))
        {
            // rotation.y is the quaternion component, not an angle. Euler(0,0,0) gives 0 and
            // Euler(0,180,0) gives 1, so these checks toggle between the two facings, and any
            // other rotation is left unchanged.
            if(this.gameObject.transform.rotation.y == 0)
            {
                this.gameObject.transform.rotation = Quaternion.Euler(0, 180, 0);
            }
            else if(this.gameObject.transform.rotation.y == 1)
            {
                this.gameObject.transform.rotation = Quaternion.Euler(0, 0, 0);
            }
        }
    }
}
