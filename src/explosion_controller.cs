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
		// Detonates exactly on frame 65, then destroys itself.
		if (count != 65)
		{
			return;
		}
		GameObject[] array = GameObject.FindGameObjectsWithTag("ENEMY");
		for (int i = 0; i < array.Length; i++)
		{
			float num = Vector2.Distance(array[i].transform.position, gameObject.transform.position);
			// Enemies within 3.3 units not already killed are killed and score; all enemies are pushed.
			if (num < 3.3f && !((enemy_movement)array[i].GetComponent(typeof(enemy_movement))).has_collided)
			{
				array[i].SendMessage("kill_element", 0);
				notices.SendMessage("update_points", 1);
			}
			float x = array[i].transform.position.x - gameObject.transform.position.x;
			float y = array[i].transform.position.y - gameObject.transform.position.y;
			Vector2 vector = new Vector2(x, y);
			vector.Normalize();
			// Push strength falls off with distance: at 2 units the force is 1223 / 2, about 611.
			vector /= num;
			array[i].rigidbody2D.AddForce(vector * 1223f);
		}
		GameObject explosionInstance = (GameObject)UnityEngine.Object.Instantiate(explosion_sprite, transform.position, Quaternion.identity);
		UnityEngine.Object.Destroy(explosionInstance, 1f);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
