/*
 * The example's own driver for the camera scene's target, standing in for whatever moves a target
 * in a game: it turns at turn degrees a second and goes forward at speed units a second.
 */
using UnityEngine;

public class TargetDriver : MonoBehaviour
{
	public float speed;
	public float turn;

	void Update()
	{
		transform.rotation = Quaternion.Euler(0, transform.eulerAngles.y + turn * Time.deltaTime, 0);
		transform.Translate(Vector3.forward * speed * Time.deltaTime);
	}
}
