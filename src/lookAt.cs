using UnityEngine;

public class lookAt : MonoBehaviour
{
	public Transform player;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Turns every frame to face the player. player must be assigned.
		transform.LookAt(player.position);
	}
}
