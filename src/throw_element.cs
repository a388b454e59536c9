using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class throw_element : MonoBehaviour
{
	public GameObject caja_to_throw1;

	public GameObject caja_to_throw2;

	public GameObject caja_to_throw3;

	public GameObject logo1;

	public GameObject logo2;

	public GameObject logo3;

	public int weapon;

	public throw_element()
	{
	}

	public virtual void Start()
	{
		logo1 = GameObject.Find("Weapon_1");
		logo2 = GameObject.Find("Weapon_2");
		logo3 = GameObject.Find("Weapon_3");
		select_weapon(1);
	}

	public virtual void Update()
	{
		// A tap on a weapon icon chooses it; a tap anywhere else throws the chosen one there.
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
		{
			Vector2 position = Input.GetTouch(0).position;
			if (logo1.guiTexture.HitTest(position))
			{
				select_weapon(1);
			}
			else if (logo2.guiTexture.HitTest(position))
			{
				select_weapon(2);
			}
			else if (logo3.guiTexture.HitTest(position))
			{
				select_weapon(3);
			}
			else
			{
				throw_weapon(camera.ScreenToWorldPoint(position));
			}
		}
	}

	/// <summary>
	/// Highlights the chosen icon at 60x60 and sets the others to 50x50, as the tutorial does.
	/// </summary>
	public virtual void select_weapon(int chosen)
	{
		weapon = chosen;
		set_icon_size(logo1, chosen == 1 ? 60f : 50f);
		set_icon_size(logo2, chosen == 2 ? 60f : 50f);
		set_icon_size(logo3, chosen == 3 ? 60f : 50f);
	}

	public virtual void set_icon_size(GameObject logo, float size)
	{
		// pixelInset is a struct, so the edit is done on a copy and assigned back.
		Rect pixelInset = logo.guiTexture.pixelInset;
		pixelInset.width = size;
		pixelInset.height = size;
		logo.guiTexture.pixelInset = pixelInset;
	}

	/// <summary>
	/// Throws from the tutorial's spawn point with a force that scales with the distance to the
	/// target, and a torque of 1, 2 or 3.
	/// </summary>
	public virtual void throw_weapon(Vector2 throw_target)
	{
		Vector2 spawn_point = new Vector2(-6.632024f, -1f);
		GameObject element = caja_to_throw1;
		if (weapon == 2)
		{
			element = caja_to_throw2;
		}
		if (weapon == 3)
		{
			element = caja_to_throw3;
		}
		GameObject thrown = (GameObject)UnityEngine.Object.Instantiate(element, spawn_point, Quaternion.identity);
		thrown.rigidbody2D.AddForce((throw_target - spawn_point) * 100f);
		thrown.rigidbody2D.AddTorque(UnityEngine.Random.Range(1, 4));
	}

	public virtual void Main()
	{
	}
}
