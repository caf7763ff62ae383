/*
 * On contact with a "Player"-tagged object, pushes this body up and forward each physics step;
 * each push also schedules boolFalse, and the first one stops the pushes.
 */
using UnityEngine;

public class applyForce : MonoBehaviour 
{
	public float thrust;
	public Rigidbody rb;

	private bool isHit;
	// Use this for initialization
	void Start () 
	{
		isHit=false;
		rb = GetComponent<Rigidbody>();
	}
	
	void FixedUpdate ()
	{
		if(isHit==true)
		{
			rb.AddForce(0, thrust, thrust, ForceMode.Impulse);
			Invoke("boolFalse",1);
		}
	}

	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag=="Player")
		{
			isHit=true;
		}
	}

	void boolFalse()
	{
		isHit=false;
	}
}
