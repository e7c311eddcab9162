/*
 * At start, adds a CameraZoom to the object tagged MainCamera with no wait and this object's zoom
 * speed; mySwitch set to 1 skips this setup.
 */
using UnityEngine;

[System.Serializable]
public class xtest_ZoomEnter : MonoBehaviour
{
	public int mySwitch = 0;
	
	public float myCamSpeed = 0.05f;
	
	public virtual void  Start (){
		if(mySwitch == 0){
			GameObject myCamera = GameObject.FindWithTag("MainCamera");
			CameraZoom myZoom = myCamera.AddComponent<CameraZoom>();
			myZoom.myWaitTimeLimit  = 0;
			myZoom.myZoomSpeed = myCamSpeed;
			mySwitch = 1;
		}
	}
}
