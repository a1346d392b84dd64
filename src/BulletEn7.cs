/*
 * BulletEn7 flies in a straight line toward the spot where the player was at Init, at 20 units per
 * second. When it touches the player it either uses up the shield or deals its power, then returns
 * to the pool. It also returns to the pool once it is more than 25 units from the world origin.
 */
using UnityEngine;

public partial class BulletEn7 : MonoBehaviour
{
	public void Init(Vector3 _start, int powerA)
	{
		this.isActive = true;
		this.bulletTransform.position = _start;
		// The direction is fixed once here, so the bullet does not follow the player after launch.
		this.finish = this.player.transform.position - _start;
		this.direction = Vector3.Normalize(this.finish);
		this.power = powerA;
	}

	private void FixedUpdate()
	{
		if (!this.isActive)
		{
			return;
		}
		// A time scale near zero freezes the bullet. With the default 0.02 s fixed step it moves
		// 0.4 units per step.
		this.bulletTransform.position += ((Time.timeScale <= 0.001f) ? Vector3.zero : (this.direction * 20f * Time.fixedDeltaTime));
		this.Free();
	}

	private void OnTriggerStay2D(Collider2D coll)
	{
		if (!this.isActive)
		{
			return;
		}
		if (coll.CompareTag("Player"))
		{
			// An active shield absorbs the hit; otherwise the player takes the shot's power, on boss
			// lines as on the others.
			if (gl.shildReady > 0)
			{
				this.player.ResetShild();
			}
			else if (!this.GM.isBossLine)
			{
				this.player.Damage_Physical(this.power, 0f);
			}
			else
			{
				this.player.Damage_Physical(this.power, 0f);
			}
			this.isActive = false;
			this.pool.AddToPool(base.gameObject);
		}
	}

	private void Free()
	{
		// Distance is measured from the world origin: a bullet at (20, 16) is about 25.6 units out
		// and gets pooled.
		if (this.bulletTransform.position.magnitude > 25f)
		{
			this.isActive = false;
			if (base.gameObject != null)
			{
				this.pool.AddToPool(base.gameObject);
			}
		}
	}

	private GameManager GM;

	private Vector3 direction;

	private Vector3 finish;

	public Transform bulletTransform;

	private bool isActive;

	private int power;
}
