/*
 * Homing projectile. It is destroyed after 10.2 seconds, warns each object tagged enemies when it
 * spawns, and flies forward 2 units per frame. Once an enemy is within 100 units it locks onto it
 * and turns to face it every frame. On a collision it stops moving, turns off its child's emitter
 * and its own collider, and tells an enemy it hit bird_is_hit.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class bala_dinamics : MonoBehaviour
{
	public int count_existence;

	public GameObject[] enemies;

	public GameObject locked_enemy;

	public bool destroyed;

	public bala_dinamics()
	{
	}

	public virtual void Start()
	{
		UnityEngine.Object.Destroy(gameObject, 10.2f);
		count_existence = 0;
		// The enemy list is captured only once, so enemies that appear later are never candidates
		// for locking.
		enemies = GameObject.FindGameObjectsWithTag("enemies");
		destroyed = false;
		for (int i = 0; i < enemies.Length; i++)
		{
			enemies[i].SendMessage("escaping_missile", string.Empty);
		}
	}

	public virtual void Update()
	{
		count_existence++;
		if (count_existence < 0)
		{
			return;
		}
		if (locked_enemy == null)
		{
			// If several enemies are in range, the loop keeps the last one; the collider is
			// enabled when the lock happens.
			for (int i = 0; i < enemies.Length; i++)
			{
				Debug.Log("S");
				if (Vector3.Distance(enemies[i].transform.position, transform.position) < 100f)
				{
					locked_enemy = enemies[i];
					gameObject.collider.enabled = true;
				}
			}
		}
		else
		{
			transform.LookAt(locked_enemy.transform);
		}
		if (!destroyed)
		{
			transform.Translate(Vector3.forward * 2f);
		}
	}

	public virtual void OnCollisionEnter(Collision cos)
	{
		destroyed = true;
		transform.GetChild(0).particleEmitter.emit = false;
		gameObject.collider.enabled = false;
		if (cos.gameObject.tag == "enemies")
		{
			Debug.Log(">COnCHA");
			cos.gameObject.SendMessage("bird_is_hit", string.Empty);
		}
	}

	public virtual void Main()
	{
	}
}
