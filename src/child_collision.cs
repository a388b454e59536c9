/*
 * Judges where a falling sprite lands. Touching GROUND before it has been saved marks it Wrong,
 * fades it, reports enemy_passed and removes its 2D collider. Any other contact below y -1.8
 * reports a save and a point, then destroys it after 2 seconds. The optional good text shows the
 * verdict.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class child_collision : MonoBehaviour
{
	public bool has_collided;

	public bool first_collision;

	public GameObject status;

	public child_collision()
	{
	}

	public virtual void Start()
	{
		has_collided = false;
		first_collision = true;
		status = GameObject.Find("good");
		if (status != null)
		{
			status.guiText.enabled = false;
		}
	}

	public virtual void OnCollisionEnter2D(Collision2D Cb)
	{
		GameObject manager = GameObject.Find("GameObject");
		if (Cb.collider.tag == "GROUND" && first_collision)
		{
			has_collided = true;
			Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
			color.a = 0.4f;
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
			manager.SendMessage("enemy_passed", 0);
			UnityEngine.Object.Destroy(transform.collider2D);
			if (status != null)
			{
				status.guiText.enabled = true;
				status.guiText.text = "Wrong!";
			}
		}
		else if (first_collision)
		{
			bool landed = false;
			// A save needs at least one contact point below y -1.8, so contacts higher up are
			// ignored.
			for (int i = 0; i < Cb.contacts.Length; i++)
			{
				if (Cb.contacts[i].point.y < -1.8f)
				{
					landed = true;
				}
			}
			if (landed)
			{
				manager.SendMessage("enemy_saved", string.Empty);
				manager.SendMessage("update_points", 1);
				// Only a save clears first_collision, so each sprite is scored once.
				first_collision = false;
				UnityEngine.Object.Destroy(gameObject, 2f);
				if (status != null)
				{
					status.guiText.text = "Good!";
					status.guiText.enabled = true;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
