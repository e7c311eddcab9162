/*
 * Every myTimeLimit seconds, spawns one randomly picked object from myShootObj plus an explosion
 * at this object's position and rotation.
 */
using UnityEngine;

[System.Serializable]
public class xWindy_Spawn : MonoBehaviour
{
	public GameObject[] myShootObj;
	
	public float myTimeLimit = 2;
	public float myTimer;
	
	public int myRandNum;
	
	public GameObject myExplosion;
	// Update is called once per frame
	public virtual void  Update (){
		myTimer += Time.deltaTime;
		if(myTimer >= myTimeLimit){
			// Integer Random.Range excludes the upper bound, so with three entries the index is 0,
			// 1 or 2.
			myRandNum = Random.Range(0, myShootObj.Length);
			Instantiate(myShootObj[myRandNum], transform.position, transform.rotation);
			Instantiate(myExplosion, transform.position, transform.rotation);
			myTimer = 0;
		}
	}
}
