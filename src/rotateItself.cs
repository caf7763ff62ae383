/*
 * Spins the object around world up each frame, frame-rate independent. In the Shop scene the speed
 * is 100 degrees a second, for an object named MagnetBlueRed it is 200, and otherwise it is 350.
 */
using UnityEngine;

public class rotateItself : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Application.loadedLevelName.Equals("Shop"))
		{
			transform.Rotate(Vector3.up * 100 * Time.deltaTime,Space.World);
		}
		else if(gameObject.name == "MagnetBlueRed")
		{
			transform.Rotate(Vector3.up * 200 * Time.deltaTime,Space.World);
		}
		else
		{
			transform.Rotate(Vector3.up * 350 * Time.deltaTime,Space.World);
		}

	}
}
