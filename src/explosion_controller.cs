/*
 * Delayed area blast. On its 65th frame it kills every ENEMY within 3.3 units that isn't already
 * hit and scores a point for each one. It then pushes every ENEMY away, spawns a sprite that lasts
 * 1 second, and destroys itself.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class explosion_controller : MonoBehaviour
{
	public int count;

	public GameObject explosion_sprite;

	public GameObject notices;

	public explosion_controller()
	{
	}

	public virtual void Start()
	{
		count = 0;
		notices = GameObject.Find("power_bar");
	}

	public virtual void Update()
	{
		count++;
		if (count != 65)
		{
			return;
		}
		// Enemies in range must carry an enemy_movement component, because its has_collided flag
		// is read for them.
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("ENEMY");
		for (int i = 0; i < enemies.Length; i++)
		{
			float distance = Vector2.Distance(enemies[i].transform.position, gameObject.transform.position);
			// Enemies within 3.3 units not already killed are killed and score; all enemies are pushed.
			if (distance < 3.3f && !((enemy_movement)enemies[i].GetComponent(typeof(enemy_movement))).has_collided)
			{
				enemies[i].SendMessage("kill_element", 0);
				notices.SendMessage("update_points", 1);
			}
			float x = enemies[i].transform.position.x - gameObject.transform.position.x;
			float y = enemies[i].transform.position.y - gameObject.transform.position.y;
			Vector2 push = new Vector2(x, y);
			push.Normalize();
			// Dividing the unit direction by the distance makes the push weaker with range: an
			// enemy 2 units away gets a force of about 611.5, and one 10 units away gets 122.3.
			push /= distance;
			enemies[i].rigidbody2D.AddForce(push * 1223f);
		}
		GameObject explosionInstance = (GameObject)UnityEngine.Object.Instantiate(explosion_sprite, transform.position, Quaternion.identity);
		UnityEngine.Object.Destroy(explosionInstance, 1f);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
