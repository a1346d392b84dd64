/*
 * Boss_4 always uses boss table row 3 and follows the same hit-point, death-record and explosion
 * sequence as Boss_3, with its own spread, scale and timing. While the boss explodes its body
 * animator is switched off. Launch(n) stops the particle effect and shows r_2 only for rocket 2.
 * It then aims rocket point n at the player, spawns a rocket from rocketPrefab at that point, and
 * tweens it 5 units forward over 0.6 s.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public partial class Boss_4 : EnemyBase
{
	public override void Init(int curLine, int curNum)
	{
		this.AddtoScene();
		this.boss_hp = Object.FindObjectOfType<Boss_HP>();
		// Fixed row 3 instead of a value read at run time, so this boss always gets the same
		// stats.
		this.enemyId = 3;
		this.UpdateData();
		this.curHp = this.maxHp;
		this.curSpeed = 0f;
		this.rocketState = 0;
		this.numExplosion = 16;
		this.isActive = true;
		this.isAlive = true;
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
		// The gun is looked up once here, each time the boss is set up.
		this.boss4Gun = Object.FindObjectOfType<Boss4gun>();
	}

	public override void Damage_Physical(float n, float punch)
	{
		if (!this.isAlive)
		{
			return;
		}
		float hpLeft = this.curHp - n;
		if (hpLeft > 0f)
		{
			this.curHp = hpLeft;
		}
		else
		{
			this.curHp = 0f;
			this.isAlive = false;
			Boss_HP.bossKilled = true;
			if (PlayerPrefs.GetInt("max_l") <= this.GM.curLevel)
			{
				PlayerPrefs.SetInt("max_l", this.GM.curLevel + 1);
				gl.ShowJollyEffectPlease = true;
				gl.extraLife = true;
				HC.extraLifeReady++;
			}
			base.StartCoroutine(this.Explosion());
		}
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
		// The body animator is optional; when it is present, it plays at the table speed.
		if (this.bodyAnimator != null)
		{
			this.bodyAnimator.speed = this.speed;
		}
		this.isRun = false;
	}

	public override void StopAnimation()
	{
		base.GetComponent<Animator>().speed = this.speed;
	}

	private IEnumerator Explosion()
	{
		// Switching off the body animator freezes the body pose while the blasts play.
		if (this.bodyAnimator != null)
		{
			this.bodyAnimator.enabled = false;
		}
		for (int i = 0; i < this.numExplosion; i++)
		{
			// Blasts spread from x -5 to 12 at scale 1.5. Sixteen of them at 0.15 s plus the 1.5 s
			// wait make 3.9 s before the results appear.
			float nx = UnityEngine.Random.Range(-5f, 12f);
			this.GM.Explosion(nx, 1f, PooledObjectType.Boss3Explosion, 1.5f, -4f, 0.15f, 0, 0.8f);
			yield return new WaitForSeconds(0.15f);
		}
		yield return new WaitForSeconds(1.5f);
		this.GM.Explosion_Boss_Del_y(base.transform.position.x, base.transform.position.y, PooledObjectType.ExplosionBossDead, this.enemyId);
		base.Free();
		this.GM.gameState = GameState.Pause;
		gl.curState = LGState.Win;
		gl.endGameTime = Time.time;
		this.GM.LM.Results();
		yield break;
	}

	private void Launch(int n)
	{
		if (this.ps != null)
		{
			this.ps.Stop();
		}
		if (n != 2)
		{
			this.r_2.SetActive(false);
		}
		else
		{
			this.r_2.SetActive(true);
		}
		// LookAt points the forward axis at the player. The next line keeps only the z angle plus
		// 90, which leaves a flat 2D rotation.
		this.rockets[n].LookAt(this.GM.player.transform);
		this.rockets[n].eulerAngles = new Vector3(0f, 0f, this.rockets[n].eulerAngles.z + 90f);
		// Each launch creates a new object with Instantiate rather than taking one from the pool.
		GameObject rocket = Object.Instantiate<GameObject>(this.rocketPrefab);
		RocketEnemy rocketEnemy = rocket.GetComponent<RocketEnemy>();
		rocketEnemy.transform.position = this.rockets[n].position;
		rocketEnemy.transform.rotation = this.rockets[n].rotation;
		// The direction from the rotated quaternion is normalized and then scaled, so the rocket
		// always moves exactly 5 units from the launch point whatever the aim.
		Vector3 offset = (Quaternion.Euler(0f, 0f, 90f) * this.rockets[n].rotation).ToVector3().normalized * 5f;
		rocket.transform.DOMove(this.rockets[n].position + offset, 0.6f, false);
	}

	private Boss_HP boss_hp;

	private int rocketState;

	private int numExplosion;

	private bool isAlive;

	public Animator bodyAnimator;

	public Boss4gun boss4Gun;

	public GameObject r_1;

	public GameObject r_2;

	public GameObject r_3;

	public GameObject rocketPrefab;

	public Transform[] rockets;

	public ParticleSystem ps;

	private bool isRun;
}
