/*
 * While enabled, switches off the MouseOrbit_Custom and RotateCamArrows components on the main
 * camera every frame, so they stay off even if something turns them back on; both must be present
 * on that camera.
 */
using System;
using UnityEngine;

[Serializable]
public class NoCamMove : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Camera.main != null)
		{
			MouseOrbit_Custom mouseOrbit_Custom = (MouseOrbit_Custom)Camera.main.gameObject.GetComponent(typeof(MouseOrbit_Custom));
			RotateCamArrows rotateCamArrows = (RotateCamArrows)Camera.main.gameObject.GetComponent(typeof(RotateCamArrows));
			if (mouseOrbit_Custom.enabled)
			{
				mouseOrbit_Custom.enabled = false;
			}
			if (rotateCamArrows.enabled)
			{
				rotateCamArrows.enabled = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
