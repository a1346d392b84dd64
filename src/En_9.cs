/*
 * A shooter enemy whose Init starts a loop that reads a state string: 'F' spawns a child bullet
 * when the player is within 20 units, and 'A' plays the attack with a charging sound. Activation
 * turns the animator back on after StopAnimation has turned it off.
 */
using System.Collections;
using UnityEngine;

public class En_9 : Enemy_Shooter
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
						if (GameManager.instance.findPlayerDis(transform) < 20f)
						{
							SoundManager.instance.PlaySound("SFX_AirShooter2");
							GameObject bullet = Instantiate(bulletPrefab);
							// As a child, the bullet moves with the enemy, and its local scale
							// (0.6, 0.4, 2) is multiplied by the enemy's scale.
							bullet.transform.parent = transform;
							Vector3 localScale = bullet.transform.localScale;
							localScale.x = 0.6f;
							localScale.y = 0.4f;
							localScale.z = 2f;
							bullet.transform.localScale = localScale;
							bullet.transform.localPosition = Vector3.zero;
							// The first shot waits 3 s and every tenth shot waits 1 s. When the
							// player is out of range, numShot stays unchanged.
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
					// Each 'A' holds the loop for 1 s before the next character is read.
					yield return new WaitForSeconds(1f);
				}
			}
			yield return null;
		}
	}

	public override void Activation()
	{
		base.Activation();
		animator.enabled = true;
	}

	public override void Free()
	{
		base.Free();
	}

	public override void Attack()
	{
		GameObject bullet = Instantiate(bulletPrefab);
		bullet.transform.position = shotPoint.position;
		bullet.transform.rotation = Quaternion.identity;
		// The bullet is given its spawn point and power after its rotation has been reset to
		// identity.
		bullet.GetComponent<BulletEn7>().Init(shotPoint.position, power);
	}

	private float timer = 3f;

	private int numShot;

	private string state;
}
