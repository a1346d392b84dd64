/*
 * An enemy that, once activated, hides its door and runs a loop that reads a state string every
 * frame. In that string, 'S' fires a six-shot burst if the player is within 10 units, and 'A'
 * plays an attack and then calls the player's Damage_Physical after 0.7 s. Free shows the door
 * again, clears the state, turns the animator back on and hides the particles.
 */
using System.Collections;
using UnityEngine;

public class En_14 : EnemyBase
{
	public override void Activation()
	{
		base.Activation();
		door.SetActive(false);
		StartCoroutine(AttackLoop());
	}

	public override void Free()
	{
		door.SetActive(true);
		// foreach over a string reads it once, so a pass already under way still finishes, and
		// later passes see an empty string and only yield.
		state = string.Empty;
		animator.enabled = true;
		ps.gameObject.SetActive(false);
		SoundManager.instance.PlaySound("SFX_Orb");
		base.Free();
	}

	private IEnumerator AttackLoop()
	{
		state = "Start";
		yield return new WaitForSeconds(2f);
		while (true)
		{
			foreach (char c in state)
			{
				if (c != 'A')
				{
					if (c == 'S')
					{
						if (GameManager.instance.findPlayerDis(transform) < 10f)
						{
							// The burst runs on its own coroutine and takes about 1 s (six shots,
							// 0.2 s apart), so the 4 s wait keeps bursts from overlapping.
							StartCoroutine(AttackFire());
							yield return new WaitForSeconds(4f);
						}
					}
				}
				else
				{
					animator.Play("Attack");
					// Only a left-facing enemy flips here, and it ends up facing right.
					if (isLeft)
					{
						StartCoroutine(Flip());
						isLeft = false;
					}
					yield return new WaitForSeconds(0.7f);
					GameManager.instance.player.Damage_Physical(5f, 0f);
				}
			}
			yield return null;
		}
	}

	private IEnumerator AttackFire()
	{
		for (int i = 0; i < 6; i++)
		{
			SoundManager.instance.PlaySound("FX_EnergyShot2");
			GameObject bullet = Instantiate(bulletPrefab);
			bullet.transform.position = shotPoint.position;
			bullet.GetComponent<BulletEn7>().Init(shotPoint.position, power);
			// There is no wait after the sixth shot.
			if (i < 5)
			{
				yield return new WaitForSeconds(0.2f);
			}
		}
	}

	public GameObject door;

	public ParticleSystem ps;

	public GameObject bulletPrefab;

	public Transform shotPoint;

	private string state;
}
