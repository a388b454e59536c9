/*
 * Scrolls a terrain piece toward negative z by 0.43 units per frame. Once it reaches z -805 it
 * asks terrain_manager, a single time, for the next piece at its far edge. At -2605 it destroys
 * itself.
 */
using System;
using UnityEngine;

[Serializable]
public class move_terrain : MonoBehaviour
{
	public bool nocaled;

	public void Start()
	{
		this.nocaled = false;
	}

	public void Update()
	{
		base.transform.Translate(Vector3.forward * -0.43f);
		if (!(base.transform.position.z > -805f))
		{
			if (!this.nocaled)
			{
				this.nocaled = true;
				GameObject.Find("terrain_manager").SendMessage("create_terran", base.transform.position.z + base.transform.GetComponent<Terrain>().terrainData.size.z);
			}
		}
		if (base.transform.position.z > -2605f)
		{
			return;
		}
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public void Main()
	{
		return;
	}
}
