/*
 * Controls the player bird. Releasing the i key, or ending a touch, pushes it up and briefly
 * doubles its animation speed, while small forces nudge it back when it goes below -2 or above 20.
 * A collision makes it fall under gravity, plays a sound, removes ala_derecha, attaches an
 * explosion, stops the camera and tells the other object stopeme. While it is collided and below 0
 * it sends kill_game to creador on every frame.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class bird_movement : MonoBehaviour
{
	public int transition;

	public Animator animators;

	public bool collided;

	public GameObject explosion;

	public GameObject cameras;

	public AudioClip clip1;

	public GameObject creador;

	public bird_movement()
	{
	}

	public virtual void Start()
	{
		animators = (Animator)gameObject.transform.GetChild(0).GetComponent(typeof(Animator));
		transition = 0;
		collided = false;
		cameras = GameObject.Find("Main Camera");
		// This sets gravity for the whole physics scene, not just this body.
		Physics.gravity = new Vector3(0f, -17f, 0f);
	}

	public virtual void Update()
	{
		// Taps are ignored above height 25, which caps how high flapping can push the bird.
		bool too_high = gameObject.transform.position.y > 25f;
		if (!collided && !too_high)
		{
			if (Input.GetKeyUp("i") || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended))
			{
				gameObject.rigidbody.AddRelativeForce(Vector3.up * 880f);
				animators.speed = 2f;
				transition = 0;
			}
		}
		if (collided && transform.position.y < 0f)
		{
			creador.SendMessage("kill_game", string.Empty);
		}
		// transition counts frames since the last flap; after 20 frames the animation goes back to
		// normal speed.
		transition++;
		if (transition > 20)
		{
			animators.speed = 1f;
		}
		if (gameObject.transform.position.y < -2f && !collided)
		{
			gameObject.rigidbody.AddRelativeForce(Vector3.up * 50f);
		}
		if (gameObject.transform.position.y > 20f && !collided)
		{
			gameObject.rigidbody.AddRelativeForce(Vector3.down * 10f);
		}
	}

	public virtual void OnCollisionEnter(Collision elemento)
	{
		collided = true;
		AudioSource.PlayClipAtPoint(clip1, cameras.transform.position);
		UnityEngine.Object.Destroy(GameObject.Find("ala_derecha"));
		rigidbody.useGravity = true;
		Vector3 position = transform.position;
		position.y -= 2f;
		GameObject explosionInstance = (GameObject)UnityEngine.Object.Instantiate(explosion, position, Quaternion.identity);
		explosionInstance.transform.parent = transform;
		cameras.SendMessage("stop", string.Empty);
		elemento.gameObject.SendMessage("stopeme", string.Empty);
	}

	public virtual void Main()
	{
	}
}
