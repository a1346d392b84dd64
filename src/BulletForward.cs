/*
 * BulletForward runs along a horizontal line at the y passed to Init, starting from x -10 and
 * moving by speedX per second. When it travels more than 25 units from the origin, or when it
 * touches the player, it spawns its effect if one is set, shifts 5 units right and up, and stops.
 * A shield absorbs a hit; otherwise the player takes the bullet's power.
 */
using UnityEngine;

public partial class BulletForward : MonoBehaviour
{
	public void Init(Vector3 _start, int mpower)
	{
		this.power = mpower;
		// Only the y of _start is used; every bullet begins at x -10.
		this.pos.x = -10f;
		this.pos.y = _start.y;
		if (this.fx_type != PooledObjectType.None)
		{
			this.pool.Instantiate_FX(this.fx_type, this.pos);
		}
		this.isActive = true;
	}

	private void FixedUpdate()
	{
		if (!this.isActive)
		{
			return;
		}
		this.pos.x = this.pos.x + ((Time.timeScale <= 0.001f) ? 0f : (this.speedX * Time.fixedDeltaTime));
		base.transform.position = this.pos;
		// Near y 0 this distance limit is reached at about x 25.
		if (this.pos.magnitude > 25f)
		{
			if (this.fx_type != PooledObjectType.None)
			{
				this.pool.Instantiate_FX(this.fx_type, this.pos);
			}
			this.isActive = false;
			// The bullet is not pooled here; clearing isActive is what stops its movement and any
			// further hits.
			base.gameObject.transform.Translate(new Vector3(5f, 5f, 0f));
		}
	}

	private void OnTriggerStay2D(Collider2D coll)
	{
		if (!this.isActive)
		{
			return;
		}
		if (coll.CompareTag("Player"))
		{
			if (gl.shildReady > 0)
			{
				this.player.ResetShild();
			}
			else
			{
				this.player.Damage_Physical(this.power, 0f);
			}
			if (this.fx_type != PooledObjectType.None)
			{
				this.pool.Instantiate_FX(this.fx_type, this.pos);
			}
			this.isActive = false;
			base.gameObject.transform.Translate(new Vector3(5f, 5f, 0f));
		}
	}

	private GameManager GM;

	public float speedX;

	private Vector3 pos;

	private int power;

	private bool isActive;

	public PooledObjectType fx_type;
}
