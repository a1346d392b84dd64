/*
 * Fires the boss's bullets on a timer. StartShooting reads the current stage's power from the
 * GM-tagged GameManager and repeats Shot every 0.18 s. StopShooting cancels Shot, and 0.8 s later
 * StopAnimation clears the attack flag and resets the shot count.
 */
using System;
using UnityEngine;

public class Boss4gun : MonoBehaviour
{
	private void Start()
	{
		if (GameObject.FindGameObjectWithTag("GM"))
		{
			this.GM = GameObject.FindGameObjectWithTag("GM").GetComponent<GameManager>();
		}
		this.animator = base.GetComponent<Animator>();
	}

	public void StartShooting()
	{
		// curStage is 1-based, so stage 1 reads bossPower[0].
		this.power = (int)this.GM.bossPower[this.GM.curStage - 1];
		// The count check below runs once, at call time, so it sees numShot as earlier shots left
		// it; only StopAnimation resets it.
		base.InvokeRepeating("Shot", 0.1f, 0.18f);
		if (this.numShot >= 20)
		{
			base.CancelInvoke("Shot");
			this.animator.SetBool("attack", false);
			this.GM.GlobalDelay();
		}
	}

	public void StopShooting()
	{
		base.InvokeRepeating("StopAnimation", 0.8f, 1f);
		base.CancelInvoke("Shot");
	}

	public void StopAnimation()
	{
		this.animator.SetBool("attack", false);
		// Cancelling itself turns the 1 s repeat into a single run, 0.8 s after StopShooting.
		base.CancelInvoke("StopAnimation");
		this.numShot = 0;
	}

	public void Shot()
	{
		this.numShot++;
		GameObject bullet = UnityEngine.Object.Instantiate<GameObject>(this.bulletPrefab, this.shotPoint.position, this.shotPoint.rotation);
		bullet.GetComponent<BulletEn7>().Init(this.shotPoint.position, this.power);
	}

	private GameManager GM;

	private Animator animator;

	public GameObject bulletPrefab;

	public Transform shotPoint;

	private int power;

	private int numShot;
}
