using UnityEngine;

/// <summary>
/// Pooled ki ball. PlayerController and Boss_Controller place it, set speed and switch it on; the
/// tag on its collider (Player_Skill_1 or Boss_Skill_2) tells the collider scripts what hit them.
/// </summary>
public class Ball_Skill_Controller : MonoBehaviour {

	// Units a second along x; the sign is the direction of flight.
	public float speed;

	// Update is called once per frame
	void Update () {
		transform.position = transform.position + Vector3.right * speed * Time.deltaTime;
		// Once past the arena (x from -10 to 10, with room for the ball's size) the ball goes back
		// to the pool.
		if (transform.position.x < -12f || transform.position.x > 12f) {
			gameObject.SetActive (false);
		}
	}
}
