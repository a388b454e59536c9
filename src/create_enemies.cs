/*
 * Spawns 2D enemies from the element_enemyx template on a frame timer, removes the start message
 * at frame 100, and toggles the ad object every 300 frames. About 10% of spawns are big. For
 * those, the template itself is scaled to 1.5 and given mass 2.3 before cloning, and the clone is
 * told make_big; otherwise the template is reset to scale 1 and mass 1.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class create_enemies : MonoBehaviour
{
	public GameObject element_enemyx;

	public ulong count_time;

	public bool is_big;

	public int intensity;

	public GameObject objectox;

	public GameObject initial_message;

	public create_enemies()
	{
	}

	public virtual void Start()
	{
		initial_message = GameObject.Find("message_initial");
		intensity = 1;
		objectox = GameObject.Find("AdMobPlugin");
	}

	public virtual void Update()
	{
		if (count_time == 100uL)
		{
			UnityEngine.Object.Destroy(initial_message.gameObject);
		}
		// At multiples of 2000 both checks match and the later one wins. So intensity is 2 for
		// frames 1000 to 1999 of each 2000, and 1 otherwise; frame 0 also ends at 1.
		if (count_time % 1000uL == 0uL)
		{
			intensity = 2;
		}
		if (count_time % 2000uL == 0uL)
		{
			intensity = 1;
		}
		if (count_time % 600uL == 0uL)
		{
			if (objectox != null)
			{
				objectox.SendMessage("StopShowing", string.Empty);
			}
		}
		else if (count_time % 300uL == 0uL && objectox != null)
		{
			objectox.SendMessage("StartShowing", string.Empty);
		}
		// Intensity 1 spawns every 120 frames and intensity 2 every 60.
		if (count_time % (ulong)(120 / intensity) == 0uL)
		{
			is_big = false;
			if (UnityEngine.Random.value < 0.1f)
			{
				is_big = true;
			}
			if (is_big)
			{
				// The template is changed rather than the clone, so its scale and mass carry into
				// later instances until they are reset.
				Vector3 localScale = element_enemyx.transform.localScale;
				localScale.x = 1.5f;
				element_enemyx.transform.localScale = localScale;
				localScale = element_enemyx.transform.localScale;
				localScale.y = 1.5f;
				element_enemyx.transform.localScale = localScale;
				element_enemyx.rigidbody2D.mass = 2.3f;
				// Big enemies spawn in a narrower x range and lower down, at y 0 to 7 (the int
				// Range excludes its maximum), than normal ones at y 0 to 11.
				GameObject enemy = (GameObject)UnityEngine.Object.Instantiate(element_enemyx, new Vector2(UnityEngine.Random.Range(-1.9f, 7f), UnityEngine.Random.Range(0, 8)), Quaternion.identity);
				enemy.SendMessage("make_big", 1);
			}
			else
			{
				Vector3 localScale = element_enemyx.transform.localScale;
				localScale.x = 1f;
				element_enemyx.transform.localScale = localScale;
				localScale = element_enemyx.transform.localScale;
				localScale.y = 1f;
				element_enemyx.transform.localScale = localScale;
				element_enemyx.rigidbody2D.mass = 1f;
				UnityEngine.Object.Instantiate(element_enemyx, new Vector2(UnityEngine.Random.Range(-1.5f, 7f), UnityEngine.Random.Range(0, 12)), Quaternion.identity);
			}
		}
		count_time += 1uL;
	}

	public virtual void Main()
	{
	}
}
