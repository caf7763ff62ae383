// Stand-in for the waypoint path mover that the scenes use, an asset-store package that no
// registry serves: a small replacement written from the game's calls. It carries its object along
// the waypoints at a speed and raises the game's flags at a path's end.
using UnityEngine;

public class hoMove : MonoBehaviour
{
	/// <summary>Raised at the end of the rider's path; steering stops.</summary>
	public static bool isClear;

	/// <summary>Raised at the end of any other path; the game shows the fader and hands over to the rider.</summary>
	public static bool panelOn;

	public Transform[] waypoints;

	/// <summary>Units a second.</summary>
	public float speed;

	/// <summary>Set in the scene on the rider's path.</summary>
	public bool isRiderPath;

	int next;

	void Awake()
	{
		// A new run must not start cleared.
		isClear = false;
		panelOn = false;
	}

	// Moves toward the next waypoint while enabled, and stops at the last one.
	void Update()
	{
		if (next < waypoints.Length)
		{
			transform.position = Vector3.MoveTowards(transform.position, waypoints[next].position, speed * Time.deltaTime);
			if (Vector3.Distance(transform.position, waypoints[next].position) < 0.001f)
			{
				next++;
				if (next == waypoints.Length)
				{
					if (isRiderPath)
					{
						isClear = true;
					}
					else
					{
						panelOn = true;
					}
				}
			}
		}
	}

	public void ChangeSpeed(float newSpeed)
	{
		speed = newSpeed;
	}

	/// <summary>Sets it moving along its path again.</summary>
	public void Resume()
	{
		enabled = true;
	}
}
