/*
 * Moves Projectile from this object toward Target along a ballistic arc computed from firingAngle
 * and gravity. A coroutine started on Start advances it each frame until the computed flight time
 * has elapsed. If hoMove.isClear is set at start, a death sound plays 2 seconds later when sound
 * is on.
 */
using UnityEngine;
using System.Collections;

public class ThrowSimulation : MonoBehaviour 
{
	public Transform Target;
	public Transform Projectile;
	private Transform myTransform;

	public float firingAngle = 45f;
	public float gravity = 9.8f;

	private AudioSource audio;
	public AudioClip deathSound;

	void Awake() 
	{
		myTransform = transform;

	}

	private void Start()
	{
		audio = GetComponent<AudioSource>();
		StartCoroutine(SimulateProjectile());
	}

	void playSound()
	{
		if( PlayerPrefs.GetString("SoundOn") == "True" )
		{
			audio.PlayOneShot (deathSound);
		}
	}

	IEnumerator SimulateProjectile()
	{
		if (hoMove.isClear) 
		{
			Invoke ("playSound", 2f);
		}
		Projectile.position = myTransform.position + new Vector3(0, 0.0f, 0);

		// Calculate distance to Target
		float target_Distance = Vector3.Distance(Projectile.position, Target.position);
		
		// Calculate the velocity needed to throw the object to the Target at specified angle.
		float projectile_Velocity = target_Distance / (Mathf.Sin(2 * firingAngle * Mathf.Deg2Rad) / gravity);
		
		// Extract the X  Y componenent of the velocity
		float Vx = Mathf.Sqrt(projectile_Velocity) * Mathf.Cos(firingAngle * Mathf.Deg2Rad);
		// projectile_Velocity holds v² from the range formula R = v²·sin2θ/g, hence the square
		// root. Example: distance 9.8, 45°, g 9.8 give v² 9.8, Vx = Vy ≈ 2.21, and a flight of ≈
		// 4.43 s.
		float Vy = Mathf.Sqrt(projectile_Velocity) * Mathf.Sin(firingAngle * Mathf.Deg2Rad);
		
		// Calculate flight time.
		float flightDuration = target_Distance / Vx;

		// Translate moves in the projectile's local axes, so facing the target makes local z the
		// forward travel.
		Projectile.rotation = Quaternion.LookRotation(Target.position - Projectile.position);

		float elapse_time = 0;

		
		while (elapse_time < flightDuration)
		{
			// Vertical speed falls linearly with elapsed time, giving the arc.
			Projectile.Translate(0, (Vy - (gravity * elapse_time)) * Time.deltaTime, Vx * Time.deltaTime);
			
			elapse_time += Time.deltaTime;
			
			yield return null;
		}
	}
}
