/*
 * Keeps the camera at a fixed offset from the object named Enemy (x plus 29, z plus 26, fixed
 * height) every frame until stop is called; after that the camera stays where it is.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class camera_rotation : MonoBehaviour
{
	public Quaternion camera_pos;

	public GameObject pajarin;

	public bool ishit;

	public camera_rotation()
	{
	}

	public virtual void Start()
	{
		pajarin = GameObject.Find("Enemy");
		ishit = false;
	}

	public virtual void Update()
	{
		if (ishit)
		{
			return;
		}
		Vector3 position = pajarin.transform.position;
		position.x += 29f;
		position.y = 10.92915f;
		position.z += 26f;
		transform.position = position;
	}

	public virtual void stop()
	{
		ishit = true;
	}

	public virtual void Main()
	{
	}
}
