/*
 * Boss_3 attaches itself to the game manager's enemy panel, reads its stats from the boss table
 * row for the current boss, and tracks its hit points on the shared boss health bar.
 * Damage_Physical lowers hit points. On the killing blow it marks the boss dead, may raise the
 * saved level record, and starts Explosion. Explosion plays a burst of blasts, frees the boss,
 * pauses the game and shows the results. AttackHand and AttackLeg switch the boss between two
 * states, and isHand sets the timing, spread and size of the death blasts.
 */
using System.Collections;
using UnityEngine;

public partial class Boss_3 : EnemyBase
{
	public override void Init(int curLine, int curNum)
	{
		// AddtoScene has to run first because it finds GM, which the damage and explosion code
		// relies on.
		this.AddtoScene();
		this.boss_hp = Object.FindObjectOfType<Boss_HP>();
		this.enemyId = gl.curBoss;
		this.UpdateData();
		this.curHp = this.maxHp;
		this.curSpeed = 0f;
		this.state = "Rockets";
		this.numRocket = 0;
		this.numExplosion = 16;
		this.isHand = true;
		this.isActive = true;
		this.isAlive = true;
		// Resets the bar to full width, because UpdateLine scales its x by the remaining hit-point
		// ratio.
		this.boss_hp.line.rectTransform.localScale = new Vector3(1f, 1f, 1f);
	}

	private void AddtoScene()
	{
		if (this.animator == null)
		{
			this.animator = base.GetComponent<Animator>();
		}
		if (this.GM == null)
		{
			this.GM = Object.FindObjectOfType<GameManager>();
		}
		base.transform.SetParent(this.GM.panel_enemy);
	}

	public override void Damage_Physical(float n, float punch)
	{
		if (!this.isAlive)
		{
			return;
		}
		float hpLeft = this.curHp - n;
		// Only a result above zero keeps the boss alive: with curHp 10 and n 10, hpLeft is 0 and
		// the death branch runs.
		if (hpLeft > 0f)
		{
			this.curHp = hpLeft;
		}
		else
		{
			this.curHp = 0f;
			this.isAlive = false;
			Boss_HP.bossKilled = true;
			// The record moves to curLevel + 1 only when the saved value does not exceed the
			// current level, so replaying an earlier level grants no extra-life flags.
			if (PlayerPrefs.GetInt("max_l") <= this.GM.curLevel)
			{
				PlayerPrefs.SetInt("max_l", this.GM.curLevel + 1);
				gl.ShowJollyEffectPlease = true;
				gl.extraLife = true;
				HC.extraLifeReady++;
			}
			base.StartCoroutine(this.Explosion());
		}
		// After death curHp is 0, so the bar shrinks to zero width, and the isAlive check at the
		// top ignores any later hits.
		this.boss_hp.UpdateLine(this.curHp / this.maxHp);
		this.GM.DamageNumber(n, base.transform);
	}

	public override void UpdateData()
	{
		this.maxHp = gl.BossListData.hp[this.enemyId, 0].mf;
		this.speed = gl.BossListData.speed[this.enemyId, 0].mf;
		this.attackTime = gl.BossListData.attackTime[this.enemyId, 0].mf;
		this.attackDelay = gl.BossListData.attackDelay[this.enemyId, 0].mf;
		this.power = gl.BossListData.power[this.enemyId, 0].mi;
		this.layName = gl.BossListData.animName[this.enemyId, 0].m_string;
		this.attackDistanse = 0f;
		this.numSound = gl.BossListData.numSound[this.enemyId, 0].mi;
	}

	public void AttackHand()
	{
		this.state = "Rockets";
		this.isHand = true;
	}

	public void AttackLeg()
	{
		Admob.isCanShowAd = false;
		this.state = "Legs";
		this.isHand = false;
	}

	public override void StopAnimation()
	{
		base.GetComponent<Animator>().speed = this.speed;
	}

	private IEnumerator Explosion()
	{
		// Hand state gives a 3 s wait, blasts spread from x -3 to 7, and scale 2. Leg state gives
		// 3.5 s, x from -6.5 to 7, and scale 1.3.
		float waitTime = (!this.isHand) ? 3.5f : 3f;
		float x = (!this.isHand) ? -6.5f : -3f;
		float sc = (!this.isHand) ? 1.3f : 2f;
		// Sixteen blasts 0.15 s apart take 2.4 s before waitTime starts.
		for (int i = 0; i < this.numExplosion; i++)
		{
			float nx = UnityEngine.Random.Range(x, 7f);
			this.GM.Explosion(nx, 1f, PooledObjectType.Boss3Explosion, sc, -2f, 0.15f, 0, 0.8f);
			yield return new WaitForSeconds(0.15f);
		}
		yield return new WaitForSeconds(waitTime);
		// The final explosion reads the boss position before Free returns the object to the pool,
		// and only then is the game paused and the results shown.
		this.GM.Explosion_Boss_Del_y(base.transform.position.x, base.transform.position.y, PooledObjectType.ExplosionBossDead, this.enemyId);
		base.Free();
		this.GM.gameState = GameState.Pause;
		gl.curState = LGState.Win;
		gl.endGameTime = Time.time;
		this.GM.LM.Results();
		yield break;
	}

	private Boss_HP boss_hp;

	private string state;

	private int numRocket;

	private int numExplosion;

	private bool isAlive;

	private bool isHand;
}
