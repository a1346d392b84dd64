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
		// Emptying state makes the running loop do nothing each frame.
		state = string.Empty;
		animator.enabled = true;
		ps.gameObject.SetActive(false);
		SoundManager.Sound.PlaySFX("SFX_Orb", "EN");
		base.Free();
	}

	/// <summary>
	/// The state string is read one character at a time. 'S' fires a burst when the player is near,
	/// and 'A' turns to face right and deals a hit after 0.7 s.
	/// </summary>
	private IEnumerator AttackLoop()
	{
		// The 2 s wait gives a delay after activation before the first check.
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
						bool flag = InGameManager.Instance.findPlayerDis(transform) < 10f;
						if (flag)
						{
							StartCoroutine(AttackFire());
							yield return new WaitForSeconds(4f);
						}
					}
				}
				else
				{
					animator.Play("Attack");
					if (isLeft)
					{
						StartCoroutine(Flip());
						isLeft = false;
					}
					yield return new WaitForSeconds(0.7f);
					InGameManager.Instance.player.hitDamage(transform.position, -1, 5);
				}
			}
			yield return null;
		}
	}

	private IEnumerator AttackFire()
	{
		// Fires six shots 0.2 s apart, with no wait after the last one.
		for (int i = 0; i < 6; i++)
		{
			SoundManager.Sound.PlaySFX("FX_EnergyShot2", "EN");
			GameObject bullet = FixedObjectPool.get(bulletPrefab);
			bullet.transform.position = shotPoint.position;
			bullet.GetComponent<EnemyProjectile>().Init(damage, (InGameManager.Instance.player.transform.position - shotPoint.transform.position).normalized);
			if (i < 5)
			{
				yield return new WaitForSeconds(0.2f);
			}
		}
	}

	public GameObject door;

	public ParticleSystem ps;
}
