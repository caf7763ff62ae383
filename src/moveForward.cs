/*
 * While playerControl.isMagnet is set, pulls this object toward player within 20 units, then
 * deactivates it once under 1 unit.
 */
using UnityEngine;

public class moveForward : MonoBehaviour {

	public Transform player;
	public float speed;
	
	// Update is called once per frame
	void Update () 
	{
		if(playerControl.isMagnet && player!=null)
		{
			float d = Vector3.Distance(player.position, transform.position);
			if( d < 20.0f)
			{
				transform.position = Vector3.MoveTowards(transform.position, player.position, speed * Time.deltaTime);
				// d is measured before this frame's move.
				if(d < 1.0f)
				{
					this.gameObject.SetActive(false);
				}
			}
		}
	}
}
