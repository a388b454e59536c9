/*
 * Plays a scripted tutorial timed in Update calls, then returns to the menu. Start hides three
 * hint texts and finds the three weapon icons. Update advances count each frame and acts on exact
 * counts: it shows hints and finger markers, enlarges one icon at a time and throws two boxes from
 * a fixed spawn point. Each step tests count for equality, so it runs once, and the timing depends
 * on frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class pregame_events : MonoBehaviour
{
	/// <summary>
	/// Prefab instantiated as a pointing marker; fis1 to fis3 hold its copies.
	/// </summary>
	public GameObject finger;
	public int count;
	public GameObject caja_to_throw1;
	public GameObject caja_to_throw2;
	public GameObject caja_to_throw3;
	public GameObject fis1;
	public GameObject fis2;
	public GameObject fis3;
	public GameObject logo1;
	public GameObject logo2;
	public GameObject logo3;

	public void Start()
	{
		this.count = 0;
		// These hints start hidden and are switched on at counts 270, 440 and 580.
		GameObject.Find("message2").guiText.enabled = false;
		GameObject.Find("message3").guiText.enabled = false;
		GameObject.Find("message4").guiText.enabled = false;
		this.logo1 = GameObject.Find("Weapon_1");
		this.logo2 = GameObject.Find("Weapon_2");
		this.logo3 = GameObject.Find("Weapon_3");
	}

	public void Update()
	{
		this.count = this.count + 1;
		// Recreated every frame; the Vector2 spawn point becomes a Vector3 with z 0 when passed to
		// Instantiate.
		Vector2 spawn_point = new Vector2(-6.632024f, -1f);
		Vector2 throw_target = new Vector2(4.3f, 5.7f);
		if (this.count == 270)
		{
			GameObject.Find("message2").guiText.enabled = true;
			this.fis1 = (GameObject)UnityEngine.Object.Instantiate(this.finger, new Vector3(2.7f, -1.4f, 0f), Quaternion.identity);
		}
		// Counts 300, 350 and 400 highlight one icon in turn by setting its inset to 60x60 and the
		// other two to 50x50.
		if (this.count == 300)
		{
			Rect pixelInset = this.logo1.guiTexture.pixelInset;
			pixelInset.height = 60f;
			this.logo1.guiTexture.pixelInset = pixelInset;
			Rect pixelInset1 = this.logo1.guiTexture.pixelInset;
			pixelInset1.width = 60f;
			this.logo1.guiTexture.pixelInset = pixelInset1;
			Rect pixelInset2 = this.logo2.guiTexture.pixelInset;
			pixelInset2.height = 50f;
			this.logo2.guiTexture.pixelInset = pixelInset2;
			Rect pixelInset3 = this.logo2.guiTexture.pixelInset;
			pixelInset3.width = 50f;
			this.logo2.guiTexture.pixelInset = pixelInset3;
			Rect pixelInset4 = this.logo3.guiTexture.pixelInset;
			pixelInset4.height = 50f;
			this.logo3.guiTexture.pixelInset = pixelInset4;
			Rect pixelInset5 = this.logo3.guiTexture.pixelInset;
			pixelInset5.width = 50f;
			this.logo3.guiTexture.pixelInset = pixelInset5;
		}
		if (this.count == 350)
		{
			Rect pixelInset6 = this.logo2.guiTexture.pixelInset;
			pixelInset6.height = 60f;
			this.logo2.guiTexture.pixelInset = pixelInset6;
			Rect pixelInset7 = this.logo2.guiTexture.pixelInset;
			pixelInset7.width = 60f;
			this.logo2.guiTexture.pixelInset = pixelInset7;
			Rect pixelInset8 = this.logo1.guiTexture.pixelInset;
			pixelInset8.height = 50f;
			this.logo1.guiTexture.pixelInset = pixelInset8;
			Rect pixelInset9 = this.logo1.guiTexture.pixelInset;
			pixelInset9.width = 50f;
			this.logo1.guiTexture.pixelInset = pixelInset9;
			Rect pixelInset10 = this.logo3.guiTexture.pixelInset;
			pixelInset10.height = 50f;
			this.logo3.guiTexture.pixelInset = pixelInset10;
			Rect pixelInset11 = this.logo3.guiTexture.pixelInset;
			pixelInset11.width = 50f;
			this.logo3.guiTexture.pixelInset = pixelInset11;
		}
		if (this.count == 400)
		{
			Rect pixelInset12 = this.logo2.guiTexture.pixelInset;
			pixelInset12.height = 50f;
			this.logo2.guiTexture.pixelInset = pixelInset12;
			Rect pixelInset13 = this.logo2.guiTexture.pixelInset;
			pixelInset13.width = 50f;
			this.logo2.guiTexture.pixelInset = pixelInset13;
			Rect pixelInset14 = this.logo1.guiTexture.pixelInset;
			pixelInset14.height = 50f;
			this.logo1.guiTexture.pixelInset = pixelInset14;
			Rect pixelInset15 = this.logo1.guiTexture.pixelInset;
			pixelInset15.width = 50f;
			this.logo1.guiTexture.pixelInset = pixelInset15;
			Rect rect = this.logo3.guiTexture.pixelInset;
			rect.height = 60f;
			this.logo3.guiTexture.pixelInset = rect;
			Rect rect1 = this.logo3.guiTexture.pixelInset;
			rect1.width = 60f;
			this.logo3.guiTexture.pixelInset = rect1;
		}
		if (this.count == 440)
		{
			UnityEngine.Object.Destroy(this.fis1);
			GameObject.Find("message2").guiText.enabled = false;
			GameObject.Find("message3").guiText.enabled = true;
			this.fis2 = (GameObject)UnityEngine.Object.Instantiate(this.finger, new Vector3(4.68f, -1.9f, 0f), Quaternion.identity);
			GameObject thrown = (GameObject)UnityEngine.Object.Instantiate(this.caja_to_throw1, spawn_point, Quaternion.identity);
			// The force is the spawn-to-target vector scaled by 100: (4.3+6.632024, 5.7+1)*100
			// gives about (1093, 670).
			thrown.rigidbody2D.AddForce((throw_target - spawn_point) * 100f);
			// The integer Range(1, 4) returns 1, 2 or 3, so the spin varies per throw.
			thrown.rigidbody2D.AddTorque(UnityEngine.Random.Range(1, 4));
		}
		// Reassigned every frame after the 440 check, so only the throw at 580 aims here, with a
		// force of about (1393, 170): flatter and longer.
		throw_target = new Vector2(7.3f, 0.7f);
		if (this.count == 580)
		{
			UnityEngine.Object.Destroy(this.fis1);
			// message3 is destroyed rather than hidden, so later Find calls for that name return
			// nothing.
			UnityEngine.Object.Destroy(GameObject.Find("message3"));
			UnityEngine.Object.Destroy(this.fis2);
			GameObject.Find("message4").guiText.enabled = true;
			this.fis3 = (GameObject)UnityEngine.Object.Instantiate(this.finger, new Vector3(4.68f, -4.9f, 0f), Quaternion.identity);
			GameObject thrown = (GameObject)UnityEngine.Object.Instantiate(this.caja_to_throw1, spawn_point, Quaternion.identity);
			thrown.rigidbody2D.AddForce((throw_target - spawn_point) * 100f);
			thrown.rigidbody2D.AddTorque(UnityEngine.Random.Range(1, 4));
		}
		if (this.count == 760)
		{
			UnityEngine.Object.Destroy(this.fis2.gameObject);
			// At 760 the tutorial ends by loading the menu scene.
			Application.LoadLevel("menu_select");
		}
		return;
	}

	public void Main()
	{
		return;
	}
}
