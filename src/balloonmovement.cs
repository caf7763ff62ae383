using UnityEngine;

public class balloonmovement : MonoBehaviour 
{
	private Vector3 temp;
	private bool move;
	
	// Use this for initialization
	void Start () 
	{
		move = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (move == true) 
		{
			// Moves the parent, not this object. The rise is per frame, so at 60 fps it is 1.5
			// units/s, and it never stops once started.
			temp = transform.parent.position;
			temp.y += 0.025f;
			transform.parent.position = temp;
		}
	}
	
	void OnCollisionEnter(Collision other)
	{
		// Exact name match, including the two spaces.
		if(other.gameObject.name=="wagen  1")
		{
			move=true;
		}
	}
}
