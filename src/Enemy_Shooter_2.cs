/*
 * A shooter enemy that turns to face the player and then fires one BulletEn7 from shotPoint on
 * each Attack.
 */
using UnityEngine;

public class Enemy_Shooter_2 : EnemyBase
{
	public override void Attack()
	{
		// For example, with the player at x 5 and a left-facing enemy at x 2, the difference is 3
		// > 0, so the enemy flips to face right. When the x values are equal, it never flips.
		if (GameManager.instance.player.transform.position.x - base.transform.position.x > 0f && isLeft)
		{
			base.StartCoroutine(Flip());
			isLeft = false;
		}
		else if (GameManager.instance.player.transform.position.x - base.transform.position.x < 0f && !isLeft)
		{
			base.StartCoroutine(Flip());
			isLeft = true;
		}
		GameObject bullet = Instantiate(bulletPrefab);
		bullet.transform.position = shotPoint.position;
		bullet.transform.rotation = Quaternion.identity;
		bullet.GetComponent<BulletEn7>().Init(shotPoint.position, power);
	}

	public GameObject bulletPrefab;

	public Transform shotPoint;
}
