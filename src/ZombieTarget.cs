/*
 * Ends a level once Status.zombieCount reaches ZombiesTarget. Update starts a single wait
 * coroutine, and after two seconds it loads LevelCompletePage.
 */
using UnityEngine;
using System.Collections;

public class ZombieTarget : MonoBehaviour 
{
	
	public int ZombiesTarget;
	bool lvlCompleteBool;
	bool gameWinBool;
	
	void Start () 
	{
		lvlCompleteBool = false;
	}
	
	
	void Update () 
	{
		if(ZombiesTarget<=Status.zombieCount && !lvlCompleteBool)
		{
			// Set before the coroutine starts, so later frames where the count is still met don't
			// start another one.
			lvlCompleteBool = true;
			StartCoroutine(wait());
		}
	}
	
	IEnumerator wait()
	{
		yield return new WaitForSeconds(2);
		if(lvlCompleteBool)
		{
			
			Application.LoadLevel("LevelCompletePage");
			lvlCompleteBool =false;
		}
		if(gameWinBool)
		{
			gameWinBool = false;
		}
	}
}
