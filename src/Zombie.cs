/*
 * Drives one pooled zombie. While the game is playing, it turns toward where the player stood when
 * it started, attacks through its animator, takes damage, and returns to the "Pool" pool on death
 * or on touching the ground. Player damage is timed off the animator: reaching the Attack state
 * schedules one hit after attackDelayTime, and returning to Idle allows the next one. OnSpawned
 * restores health and flags so that reused instances start fresh.
 */
using UnityEngine;

[RequireComponent(typeof(ZombieAnim))]
public class Zombie : MonoBehaviour 
{
	public float health;
	public float damage;
	public float attackDelayTime = 0.5f;
	public int scoreValue;
	public Gender sex;
	
	Transform _target;
	Transform _myTrans;
	Vector3 _targetPosition;
	ZombieState state;
	ZombieAnim myZombieAnim;
	Animator myAnimator;
	float originalHealth;
	bool canReducePlayerHealth = true;
	
	void Awake () 
	{
		_myTrans = transform;
		// Awake runs once per instance, so the inspector health value is kept as the refill amount
		// for each pooled reuse.
		originalHealth = health;
	}
	
	void Start () 
	{
		_target = GameObject.FindGameObjectWithTag("Player").transform;
		// Captured once, at the zombie's own height, so later player movement is not followed.
		_targetPosition = _target.position;
		_targetPosition.y = _myTrans.position.y;
		
		myZombieAnim = GetComponent<ZombieAnim>();
		myAnimator = GetComponent<Animator>();
	}
	
	void OnSpawned ()
	{
		AudioController.Play("Zombie_"+ sex.ToString() + "_Start", _myTrans);
		Reset();
		
		// Clears any attack or despawn still scheduled from the previous life of this pooled
		// instance.
		CancelInvoke();
	}
	
	void OnDespawned ()
	{
		CancelInvoke();
	}
	
	void Reset ()
	{
		state = ZombieState.Walking;
		rigidbody.useGravity = true;
		collider.enabled = true;
		health = originalHealth;
		canReducePlayerHealth = true;
	}
	
	void Update () 
	{
		if (GameManager.currentState == GameState.Playing && _target)
		{
			if (state != ZombieState.Over)
			{
				Vector3 toTarget = _targetPosition - _myTrans.position;
				Vector3 toTarget2 = new Vector3(toTarget.x, 0, toTarget.z);
				
				// Turns at most 0.03 radians per frame, so turning speed depends on frame rate.
				_myTrans.forward = Vector3.RotateTowards(_myTrans.forward, toTarget2, 0.03f, 0.03f);
	
				if (state != ZombieState.Attack)
				{
					state = ZombieState.Walking;
				}
			}
			
			if (myAnimator.GetCurrentAnimatorStateInfo(0).IsName("Base.Idle"))
			{
				canReducePlayerHealth = true;
			}
			
			// The transition check waits until Attack is fully entered; clearing the flag limits
			// each attack pass to one scheduled hit.
			if (myAnimator.GetCurrentAnimatorStateInfo(0).IsName("Base.Attack") && !myAnimator.IsInTransition(0) && canReducePlayerHealth)
			{
				Invoke("Attack", attackDelayTime);
				
				canReducePlayerHealth = false;
			}
		}
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag("Player"))
		{
			state = ZombieState.Attack;
			myZombieAnim.PlayAnim(ZombieState.Attack);
		}
		
		if (other.CompareTag("Ground"))
		{
				// Touching the ground despawns the zombie at once and lowers the count without
				// awarding any score.
				PoolManager.Pools["Pool"].Despawn(_myTrans);
				
				ZombieManager.ReduceZombieCount();
		}
	}
	
	void Attack () 
	{
		AudioController.Play("Zombie_"+ sex.ToString() + "_Attack", _myTrans);
			
		Display.ShowBloodSplatter();
		DataManager.ReduceHealth(damage);
	}
	
	public void ReduceHealth (float v) 
	{
		AudioController.Play("Zombie_"+ sex.ToString() + "_Hurt", _myTrans);
		
		health -= v;
		// Example: health 10 hit by 4 three times goes to 6, then 2, then -2, and the third hit
		// kills.
		if (health <= 0)
		{
			AudioController.Play("Zombie_"+ sex.ToString() + "_Over", _myTrans);
			
			state = ZombieState.Over;
			myZombieAnim.PlayAnim(state);
			// A dead zombie lands no hit that its attack still had pending.
			CancelInvoke("Attack");
			
			rigidbody.useGravity = false;
			collider.enabled = false;
			
			DataManager.AddScore(scoreValue);
			DataManager.AddKilledZombie(1);
			
			PropsManager.Spawn(_myTrans.position);
			
			// The body stays for three seconds before despawning, although it leaves the zombie
			// count right away.
			Invoke("SelfDestroy", 3);
			
			ZombieManager.ReduceZombieCount();
		}
		else
		{
			state = ZombieState.Hitten;
			myZombieAnim.PlayAnim(state);
		}
	}
	
	void SelfDestroy()
	{
		PoolManager.Pools["Pool"].Despawn(_myTrans);
	}
}
