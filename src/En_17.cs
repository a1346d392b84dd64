/*
 * A shooter enemy that shows its weapon health bar on Activation and hides it on Free. Its
 * Shooting loop reads a state string: 'F' spawns a small child bullet when the player is within 20
 * units, and 'A' plays the attack with a charging sound and then waits 1 s. Attack spawns a
 * BulletEn7 at shotPoint with identity rotation.
 */
using System.Collections;
using UnityEngine;

public class En_17 : Enemy_Shooter
{
	public override void Init(int curLine, int curNum)
	{
	}

	public override void StopAnimation()
	{
		animator.enabled = false;
	}

	private IEnumerator Shooting()
	{
		state = "Start";
		numShot = 0;
		for (;;)
		{
			foreach (char c in state)
			{
				if (c != 'A')
				{
					if (c == 'F')
					{
						// The distance is checked for each 'F' character, so an out-of-range
						// player skips that shot instead of delaying it.
						if (GameManager.instance.findPlayerDis(transform) < 20f)
						{
							SoundManager.instance.PlaySound("SFX_AirShooter2");
							GameObject bullet = Instantiate(bulletPrefab);
							// As a child, the bullet follows the enemy, and its local scale (0.4,
							// 0.2, 1) is multiplied by the enemy's scale.
							bullet.transform.parent = transform;
							Vector3 localScale = bullet.transform.localScale;
							localScale.x = 0.4f;
							localScale.y = 0.2f;
							localScale.z = 1f;
							bullet.transform.localScale = localScale;
							bullet.transform.localPosition = Vector3.zero;
							// The first shot waits 3 s and every tenth shot waits 1 s. Out of
							// range, no shot is made and numShot does not advance.
							if (numShot++ == 0)
							{
								yield return new WaitForSeconds(3f);
							}
							else if (numShot % 10 == 0)
							{
								yield return new WaitForSeconds(1f);
							}
						}
					}
				}
				else
				{
					animator.Play("Attack");
					SoundManager.instance.PlaySound("SFX_BossShoutCharging");
					yield return new WaitForSeconds(1f);
				}
			}
			yield return null;
		}
	}

	public override void Activation()
	{
		base.Activation();
		weaponHpBar.gameObject.SetActive(true);
	}

	public override void Free()
	{
		weaponHpBar.gameObject.SetActive(false);
		// Clearing state leaves later loop passes nothing to read.
		state = string.Empty;
		base.Free();
	}

	public override void Attack()
	{
		GameObject bullet = Instantiate(bulletPrefab);
		bullet.transform.position = shotPoint.position;
		bullet.transform.rotation = Quaternion.identity;
		bullet.GetComponent<BulletEn7>().Init(shotPoint.position, power);
	}

	private string state;

	private int numShot;

	public EnHp weaponHpBar;
}
