/*
 * Moves this object sideways from keyboard input in the editor or from the accelerometer on a
 * device, kept near local x −1 to 1, and rolls and animates the chosen player model. Awake picks
 * the model from the saved "Player" value, 1–4, or the default. FixedUpdate reads the input into
 * steer and the tilt flags, and Update uses them to play tilt animations and ease the roll. Both
 * are gated by the shared game flags.
 */
using UnityEngine;

public class TiltControl : MonoBehaviour {

		
	private Vector3 dir;
	private Vector3 dir1;
	private float steer;

	private Animation anim;

	private bool playRight;
	private bool playLeft;
	private bool playIdle;

	public Transform player;
	public Transform Parent;

	public Transform cam1;
	public Transform cam2;

	public Transform targetRight;
	public Transform targetLeft;

	private bool moveRight;
	private bool moveLeft;
	
	private AudioSource audio;
	public AudioClip dethSound;
	private bool playOnceaudio;

	public Transform boy;
	public Transform femalecart;
	public Transform femaledragon;
	public Transform defaultPlayer;
	public Transform maledragon;


	private float timer;

	private void Awake() 
	{
		audio = GetComponent<AudioSource>();

		if (PlayerPrefs.GetInt ("Player") == 1) 
		{
			player=boy;
		} 
		else if (PlayerPrefs.GetInt ("Player") == 2) 
		{
			player=femalecart;
		}
		else if (PlayerPrefs.GetInt ("Player") == 3) 
		{
			player=femaledragon;
		}
		else if (PlayerPrefs.GetInt ("Player") == 4) 
		{
			player=maledragon;
		}
		else
		{
			player=defaultPlayer;
		}
		// The chosen model must carry an Animation component, since Update uses it every frame.
		anim= player.GetComponent<Animation>();
	}

	
	// Use this for initialization
	void Start ()
	{
		playIdle=true;
		playOnceaudio=true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(playerControl.isGameStart && SimpleGUI.isGameOver == false && !SimpleGUI.IsPause)
		{
			// While "GetHit" plays, the flag stays set, so the tilt plays once the hit ends.
			if(playRight && !anim.IsPlaying("GetHit"))
			{
				anim.Play("TiltRight");
				playRight=false;
			}
			else if(playLeft && !anim.IsPlaying("GetHit"))
			{
				anim.Play("TiltLeft");
				playLeft=false;
			}

			// Dead zone of ±0.07: a steer of 0.05 eases the roll back to 0 instead of ±40.
			if(steer < -0.07f)
			{
				// LerpAngle handles the 0–360 wrap of eulerAngles; a factor of 5×deltaTime closes
				// a fraction of the gap each frame.
				player.transform.localEulerAngles = new Vector3(player.transform.localEulerAngles.x, player.transform.localEulerAngles.y, Mathf.LerpAngle(player.transform.localEulerAngles.z, -40, 5*Time.deltaTime));
			}
			else if(steer > 0.07f)
			{
				player.transform.localEulerAngles = new Vector3(player.transform.localEulerAngles.x, player.transform.localEulerAngles.y, Mathf.LerpAngle(player.transform.localEulerAngles.z, 40, 5*Time.deltaTime));
			}
			else if(playIdle)
			{
				player.transform.localEulerAngles = new Vector3(player.transform.localEulerAngles.x, player.transform.localEulerAngles.y, Mathf.LerpAngle(player.transform.localEulerAngles.z, 0, Time.deltaTime*5));
			}
			
		}
	}
	
	void FixedUpdate ()
	{
		if(playerControl.isGameStart && SimpleGUI.isGameOver == false && !SimpleGUI.IsPause && !hoMove.isClear )
		{
			if (Application.isEditor)
			{
				steer=(Input.GetAxis ("Horizontal"));
				dir=Vector3.zero;
				dir.x=Input.GetAxis ("Horizontal");
			}
			else
			{
				dir=Vector3.zero;
				dir.x= Input.acceleration.x;
				steer=(Input.acceleration.x);
			}
			if(dir.x>0)
			{
				playRight=true;
			}
			else if(dir.x<0)
			{
				playLeft=true;
			}
			
			// Only x is set, so this caps |x| at 1.
			if (dir.sqrMagnitude > 1)
				dir.Normalize();
			
			// In FixedUpdate, Time.deltaTime is the fixed step: full tilt 1 with a 0.02 step moves
			// 0.4 units per step.
			dir *= Time.deltaTime;
			// Move the object
			
			if(transform.localPosition.x<=1 && transform.localPosition.x>-1)
			{
				transform.localPosition+=new Vector3(dir.x*20,0,0);
			}
			else if(transform.localPosition.x<=-1)
			{
				if(dir.x>0)
				{
					transform.localPosition+=new Vector3(dir.x*20,0,0);
				}
			}
			else if(transform.localPosition.x>1)
			{
				if(dir.x<0)
				{
					transform.localPosition+=new Vector3(dir.x*20,0,0);
				}
			}
		}
	}

	void levelfail()
	{
		// Sets the shared flag that SimpleGUI polls to show the game-over screen.
		SimpleGUI.isGameOver = true;
	}
}
