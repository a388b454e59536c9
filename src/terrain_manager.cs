using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class terrain_manager : MonoBehaviour
{
	public GameObject terrain;

	public terrain_manager()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Called through SendMessage by move_terrain with the z where the next piece starts; the
	/// piece keeps its own x and y.
	/// </summary>
	public virtual void create_terran(float z)
	{
		Vector3 position = terrain.transform.position;
		position.z = z;
		UnityEngine.Object.Instantiate(terrain, position, Quaternion.identity);
	}

	public virtual void Main()
	{
	}
}
