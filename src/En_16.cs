/*
 * A shooter enemy whose Init starts a loop that reads a state string: 'F' spawns a child bullet at
 * the enemy's origin, and 'A' plays the attack on both the body and the gun. Activation hides the
 * door, and Free shows it again and hides the weapon health bar.
 */
using System.Collections;
using UnityEngine;

public class En_16 : Enemy_Shooter_2
{
	public override void Init(int curLine, int curNum)
	{
		StartCoroutine(Shooting());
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
						SoundManager.instance.PlaySound("SFX_AirShooter2");
						GameObject bullet = Instantiate(bulletPrefab);
						// As a child, the bullet follows the enemy, and its local scale (1, 0.7,
						// 1) is multiplied by the enemy's scale.
						bullet.transform.parent = transform;
						Vector3 localScale = bullet.transform.localScale;
						localScale.x = 1f;
						localScale.y = 0.7f;
						localScale.z = 1f;
						bullet.transform.localScale = localScale;
						bullet.transform.localPosition = Vector3.zero;
						// numShot is post-incremented, so the first shot sees 0 and waits 3 s. On
						// the 10th, 20th and later multiples-of-ten shots it is a multiple of 10,
						// and a 1 s pause follows.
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
				else
				{
					animator.Play("Attack");
					SoundManager.instance.PlaySound("SFX_BossShoutCharging");
					// The gun has its own Animator, so its clip is started separately.
					gun.GetComponent<Animator>().Play("Attack");
					yield return new WaitForSeconds(1f);
				}
			}
			yield return null;
		}
	}

	public override void Activation()
	{
		base.Activation();
		door.SetActive(false);
	}

	public override void Free()
	{
		door.SetActive(true);
		// An empty state leaves later passes of the loop nothing to do but yield.
		state = string.Empty;
		weaponHpBar.gameObject.SetActive(false);
		base.Free();
	}

	public override void Attack()
	{
		// This spawns without turning toward the player, unlike Enemy_Shooter_2.Attack.
		GameObject bullet = Instantiate(bulletPrefab);
		bullet.transform.position = shotPoint.position;
		bullet.transform.rotation = Quaternion.identity;
		bullet.GetComponent<BulletEn7>().Init(shotPoint.position, power);
	}

	private float timer = 3f;

	private int numShot;

	private string state;

	public GameObject door;

	public GameObject gun;

	public EnHp weaponHpBar;
}
