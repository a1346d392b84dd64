/*
 * EnemyBase is the shared enemy logic. Init chooses the enemy id for the line and fills stats
 * through UpdateData. It then derives the speed and attack timings from the line number.
 * Activation refills hit points and, after 0.3 s, sets isFree and starts the walk animation.
 * FixedUpdate calls Attack only while the enemy is active, and Attack counts down only while
 * isFree is set. A killing hit stops the enemy and plays death effects and sound. It also adds
 * coins and a kill, and may raise the saved level record.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public partial class EnemyBase : MonoBehaviour
{
	public virtual void Init(int curLine, int curNum)
	{
		// Lines past the end of the ENEMY_ID table fall back to enemy id 1.
		this.enemyId = ((curLine < gl.ENEMY_ID.GetLength(0)) ? gl.ENEMY_ID[curLine] : 1);
		this.UpdateData();
		this.curHp = this.maxHp;
		this.curSpeed = (curLine < gl.EnemySpeedRandomForLine.Length) ? ((int)gl.EnemySpeedRandom * gl.EnemySpeedRandomForLine[curLine]) : (50 + 50 * curLine % 150);
		this.attackDelay = this.attackTime;
		this.attackDelay -= (curLine * 4 + Mathf.RoundToInt(this.curSpeed * 0.05f)) * 0.01f;
		this.attackTime -= this.attackTime * (0.2f * curLine);
		this.resetAttackTime = this.attackTime;
		HC.hcAddGetName(curLine, 39);
		this.isActive = true;
	}

	public virtual void UpdateData()
	{
		this.maxHp = this.GM.EnStat[this.enemyId]["life"];
		this.attackTime = this.GM.EnStat[this.enemyId]["attackTime"];
		this.power = this.GM.EnStat[this.enemyId]["power"];
		// Integer Range excludes 10, giving names TAKE 001 to TAKE 009.
		this.layName = "TAKE 00" + UnityEngine.Random.Range(1, 10);
		this.attackDistanse = UnityEngine.Random.Range(75, 90);
		// Enemy id 2 gives 10 to 14 exp, and with a multiplier of 1 it gives 150 coins.
		this.exp = UnityEngine.Random.Range(5 * this.enemyId, 5 * (this.enemyId + 1));
		this.coins = (int)((this.enemyId + 1) * 50 * gl.isPremiumMult);
		this.numSound = this.GM.EnStat[this.enemyId]["numSound"];
		this.isFree = false;
	}

	public virtual void Free()
	{
		this.isActive = false;
		this.pool.AddToPool(base.gameObject);
		this.Stop();
	}

	public void DethEffect()
	{
		this.pool.Instantiate_FX(PooledObjectType.DestroyEnemy, new Vector3(base.transform.position.x - 1f, base.transform.position.y, 0f));
		for (int i = 0; i < 3; i++)
		{
			// Each of the three scrap pieces gets the same colour, picked by numColor.
			this.pool.Instantiate_FX(PooledObjectType.Scrap, base.transform.position).GetComponent<Scrap>().Init(base.transform.position.y, this.layName, this.colorArr[this.numColor]);
		}
	}

	public virtual void Damage_Physical(float n, float punch)
	{
		if (!this.isActive)
		{
			return;
		}
		float hpLeft = this.curHp - n;
		if (hpLeft > 0f)
		{
			this.curHp = hpLeft;
			if (this.hpLine != null)
			{
				this.hpLine.UpdateHp(this.curHp / this.maxHp);
			}
		}
		else
		{
			this.curHp = 0f;
			this.isActive = false;
			if (this.hpLine != null)
			{
				this.hpLine.UpdateHp(this.curHp / this.maxHp);
			}
			this.Stop();
			this.DethEffect();
			this.GM.newScrap += this.coins;
			this.GM.kills++;
			this.GM.LM.UpdateKills(this.GM.kills);
			if (this.animator != null)
			{
				this.animator.SetBool("deth", true);
			}
			// When music is muted, the death sound plays through SoundManager by a fixed name
			// instead of by numSound + 1.
			if (!LSS.MuteMusic)
			{
				this.SoundDie();
			}
			else
			{
				SoundManager.instance.PlaySound("SoundDie");
			}
			if (PlayerPrefs.GetInt("max_l") <= this.GM.curLevel)
			{
				PlayerPrefs.SetInt("max_l", this.GM.curLevel + 1);
				gl.ShowJollyEffectPlease = true;
				gl.extraLife = true;
				HC.extraLifeReady++;
			}
		}
		// The damage number also appears on the killing hit, but only in the Normal gun state.
		if (gl.gunState == GLGunState.Normal)
		{
			this.GM.DamageNumber(n, base.transform);
		}
	}

	private void FixedUpdate()
	{
		if (!this.isActive)
		{
			return;
		}
		this.Attack();
	}

	public virtual void Attack()
	{
		if (!this.isFree)
		{
			return;
		}
		// Inside FixedUpdate, Time.deltaTime gives the fixed step length.
		this.attackTime -= Time.deltaTime;
		if (this.attackTime <= 0f)
		{
			this.attackTime = this.resetAttackTime;
			HC.hcAddGetName(0.75f, 40);
		}
	}

	public virtual void StopAnimation()
	{
		this.animator.speed = this.curSpeed;
	}

	private IEnumerator Wait_Activation()
	{
		yield return new WaitForSeconds(0.3f);
		this.isFree = true;
		if (this.animator != null)
		{
			this.StopAnimation();
			this.animator.SetBool("walk", true);
		}
		yield break;
	}

	public virtual void Activation()
	{
		// The hit-point upgrade is added on top of maxHp, so the bar ratio can start above 1.
		this.curHp = this.maxHp + this.GM.curMaxHp_UpGrade_1;
		if (this.hpLine != null)
		{
			this.hpLine.UpdateHp(this.curHp / this.maxHp);
		}
		this.animator.SetBool("deth", false);
		base.StartCoroutine(this.Wait_Activation());
	}

	public virtual void SoundDie()
	{
		this.GM.SM.PlaySound(this.numSound + 1);
	}

	public virtual void Stop()
	{
		this.curSpeed = 0f;
		this.isFree = false;
		this.animator.speed = 0f;
	}

	[HideInInspector]
	public GameManager GM;

	public ObjectPooler pool;

	[HideInInspector]
	public bool isFree;

	[HideInInspector]
	public bool isActive;

	public EnHp hpLine;

	public int enemyId;

	[HideInInspector]
	public float maxHp;

	[HideInInspector]
	public float curHp;

	[HideInInspector]
	public float curSpeed;

	[HideInInspector]
	public float attackTime;

	[HideInInspector]
	public float attackDelay;

	[HideInInspector]
	public Animator animator;

	[HideInInspector]
	public int power;

	[HideInInspector]
	public float punch;

	[HideInInspector]
	public string layName;

	[HideInInspector]
	public int exp;

	[HideInInspector]
	public int coins;

	public int numSound;

	public float attackDistanse;

	public Color[] colorArr;

	public int numColor;
}
