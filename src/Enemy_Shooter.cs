/*
 * Enemy_Shooter replaces Attack only. Each time its countdown runs out, it picks a new random
 * interval of 0.6 to 1.1 seconds and fires the Attack animator trigger.
 */
using System;
using UnityEngine;

public class Enemy_Shooter : EnemyBase
{
	public override void Attack()
	{
		if (!this.isFree)
		{
			return;
		}
		this.attackTime -= Time.deltaTime;
		if (this.attackTime <= 0f)
		{
			// The random interval replaces the reset time that Init derived from the line.
			this.resetAttackTime = UnityEngine.Random.Range(0.6f, 1.1f);
			this.attackTime = this.resetAttackTime;
			HC.hcAddGetName(0.75f, 40);
			this.animator.SetTrigger("Attack");
			this.attackTime = this.resetAttackTime;
		}
	}

	public GameObject bulletPrefab;

	public Transform shotPoint;
}
