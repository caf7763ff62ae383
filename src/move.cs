using UnityEngine;

public class move : MonoBehaviour 
{
	private Vector3 temp;
	
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
			// Raises the parent every frame without any condition. At 60 fps that is 0.3 units/s.
			temp = transform.parent.position;
			temp.y += 0.005f;
			transform.parent.position = temp;
	}
}
