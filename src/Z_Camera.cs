using UnityEngine;

/// <summary>
/// Follows the player on x only, keeping the camera at a fixed height and depth.
/// </summary>
public class Z_Camera : MonoBehaviour {

	public Transform player_Trans;
	Transform this_Trans;
	// Use this for initialization
	void Awake () {
		this_Trans = GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// LateUpdate runs after the player has moved this frame, so the camera does not trail by a
		// frame; the 4 unit offset keeps the player left of centre.
		this_Trans.position = new Vector3 (player_Trans.position.x + 4f, 0f, -10f);
	}
}
