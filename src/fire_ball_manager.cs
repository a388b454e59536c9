/*
 * Moves the object 0.86 units per frame along its negative forward axis while spinning its first
 * child at a random rate on each axis. Every 30 frames it checks whether its z is less than
 * Enemy's z plus 4.1. The first time that holds, it sends update_points and is destroyed a second
 * later. stopeme makes it fall under gravity.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class fire_ball_manager : MonoBehaviour
{
	public GameObject text_gui_points;

	public bool has_passed;

	public int count;

	public Vector3 rotationx;

	public fire_ball_manager()
	{
	}

	public virtual void Start()
	{
		text_gui_points = GameObject.Find("GameObject");
		has_passed = false;
		count = 0;
		rotationx.x = UnityEngine.Random.Range(-1.4f, 1.4f);
		rotationx.y = UnityEngine.Random.Range(-1.4f, 1.4f);
		rotationx.z = UnityEngine.Random.Range(-1.4f, 1.4f);
	}

	public virtual void stopeme()
	{
		rigidbody.useGravity = true;
	}

	public virtual void Update()
	{
		count++;
		transform.Translate(Vector3.forward * -0.86f);
		transform.GetChild(0).Rotate(rotationx);
		// The check only runs on multiples of 30 frames, so scoring can lag by up to 29 frames
		// after the object passes.
		if (count % 30 == 0 && !has_passed && transform.position.z < GameObject.Find("Enemy").transform.position.z + 4.1f)
		{
			text_gui_points.SendMessage("update_points", string.Empty);
			UnityEngine.Object.Destroy(gameObject, 1f);
			has_passed = true;
		}
	}

	public virtual void Main()
	{
	}
}
