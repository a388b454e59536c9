/*
 * Moves a 2D enemy by bouncing: each contact that isn't a CAJA kicks it up and back with a random
 * strength fixed per instance. It is kept upright until it is hit. Leaving past x -3.6 reports
 * enemy_passed to power_bar unless it was already hit, and falling below y -5 removes it silently.
 * A CAJA moving faster than 5 defeats a normal enemy in one hit or a big one in two, after which
 * both are destroyed after 3 seconds.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class enemy_movement : MonoBehaviour
{
	public int counter;

	public bool has_collided;

	public float movement_multiplier_1;

	public float movement_multiplier_2;

	public GameObject velocity_indicator;

	public bool i_big;

	public int hits_if_big;

	public enemy_movement()
	{
	}

	public virtual void Start()
	{
		counter = 0;
		has_collided = false;
		// Each multiplier falls between 1 and 2.8, so the kick is 40 to 112 to the left and 70 to
		// 196 upward.
		movement_multiplier_1 = 1f + UnityEngine.Random.Range(0, 1.8f);
		movement_multiplier_2 = 1f + UnityEngine.Random.Range(0, 1.8f);
	}

	public virtual void make_big(int nullis)
	{
		i_big = true;
	}

	/// <summary>
	/// Marks the enemy as hit, which stops the upright lock and the bounce kicks, and destroys it
	/// after 4 seconds; the argument is ignored.
	/// </summary>
	public virtual void kill_element(int null_s)
	{
		has_collided = true;
		UnityEngine.Object.Destroy(gameObject, 4f);
	}

	public virtual void Update()
	{
		if (!has_collided)
		{
			Vector3 eulerAngles = transform.eulerAngles;
			eulerAngles.z = 0f;
			transform.eulerAngles = eulerAngles;
		}
		if (transform.position.x < -3.6f)
		{
			if (!has_collided)
			{
				GameObject powerBar = GameObject.Find("power_bar");
				powerBar.SendMessage("enemy_passed", 0);
			}
			UnityEngine.Object.Destroy(gameObject);
		}
		else if (transform.position.y < -5f)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void OnCollisionEnter2D(Collision2D Cb)
	{
		if (Cb.collider.tag != "CAJA" && !has_collided)
		{
			Vector2 force = default(Vector2);
			force.x = -40f * movement_multiplier_1;
			force.y = 70f * movement_multiplier_2;
			transform.rigidbody2D.AddForce(force);
		}
		else if (Cb.collider.tag == "CAJA" && Cb.rigidbody.velocity.magnitude > 5f && !has_collided)
		{
			// Only a normal enemy scores. A big one's first fast hit just raises hits_if_big
			// without marking it hit, and its second hit destroys it without a point.
			if (!i_big)
			{
				has_collided = true;
				GameObject powerBar = GameObject.Find("power_bar");
				powerBar.SendMessage("update_points", 1);
				UnityEngine.Object.Destroy(gameObject, 3f);
				UnityEngine.Object.Destroy(Cb.gameObject, 3f);
			}
			else if (hits_if_big == 0)
			{
				hits_if_big++;
			}
			else
			{
				has_collided = true;
				UnityEngine.Object.Destroy(gameObject, 3f);
				UnityEngine.Object.Destroy(Cb.gameObject, 3f);
			}
		}
	}

	public virtual void Main()
	{
	}
}
