using UnityEngine;

/// <summary>
/// Background tile that jumps ahead once the player is 30 units past it, making the scenery repeat.
/// </summary>
public class Z_Loop_BackGround : MonoBehaviour {

	public Transform player_Object;

	// Use this for initialization
	void Awake()
	{
	}
	// Update is called once per frame
	void Update () {
		if (player_Object.position.x > transform.position.x + 30f) {
			// The 55.5 unit step has to match the total width of the tiles in the loop, or gaps or
			// overlaps will show.
			transform.position = transform.position + new Vector3 (55.5f, 0f, 0f);
		}
	}
}
