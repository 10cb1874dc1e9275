/*
 * Forwards 2D trigger contacts to LeagueManager: STONE_CIRCLE entry and exit toggle canJump, and
 * STONE_DEAD contact calls GameEnd.
 */
using UnityEngine;

public class StoneControlManager : MonoBehaviour {

	public LeagueManager lgMgr;

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.CompareTag("STONE_CIRCLE"))
		{
			lgMgr.canJump = true;
		}
		else if(col.CompareTag("STONE_DEAD"))
		{
			lgMgr.GameEnd();
		}
	}

	void OnTriggerExit2D(Collider2D col)
	{
		if(col.CompareTag("STONE_CIRCLE"))
		{
			lgMgr.canJump = false;
		}
	}
}
