/*
 * Drives the player character. Start turns GameManager stats and accessory values into hp, bite
 * and punch power, speed and attack timing, sets equipment sprites from ObjectPooler and leaves
 * only collider 1 on. Update eases the animator's Blend parameter according to a string state, and
 * FixedUpdate lerps the body toward the target pos, stopping it at obstacles. Attacks record a
 * start time and delay, damage lowers hp after defence, and at zero hp StopAnimation freezes play
 * and ends the level through LevelManager.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
	private void Start()
	{
		this.GM = GameManager.instance;
		this.pool = ObjectPooler.instance;
		this.animator = base.GetComponent<Animator>();
		this.isRun = true;
		this.isReport = false;
		// Accessory stats are copied before SetAccessory or PickAccessory run, so this Start uses
		// the values from before those calls.
		int accessoryHp = this.GM.accessoryHp;
		int accessoryDef = this.GM.accessoryDef;
		int accessoryPunch = this.GM.accessoryPunch;
		if (this.GM.accessoryType == 0)
		{
			if (this.GM.accessoryLevel == 0)
			{
				this.GM.SetAccessory(UnityEngine.Random.Range(30, 34));
				this.GM.SaveData();
			}
		}
		else if (this.GM.accessoryLevel == 0)
		{
			this.GM.PickAccessory(this.GM.accessoryType);
		}
		// With hp 2, levelHp 3, accessoryHp 1 and accessoryLevel 2, hp is 170 + 30 + 10 = 210.
		this.maxHp = (this.curHp = 170f + this.GM.hp * 5f * this.GM.levelHp + accessoryHp * 5f * this.GM.accessoryLevel);
		this.bitePower = 5 + this.GM.stat_punch + accessoryPunch;
		this.punchPower = 25 + this.GM.stat_punch * 3 + accessoryPunch * 3;
		// Starts at 85 percent speed; MoveForvard restores full GM.stat_speed once the clip ends.
		this.speedX = this.GM.stat_speed * 0.85f;
		float weaponSpeed = 1f + 0.05f * this.GM.curWeaponLevel;
		int defenceHp = (int)(this.GM.defence * 0.05f * this.GM.levelDef);
		// The cast truncates before multiplying by 5, so accessoryDef 10 at level 3 gives 0.6,
		// then 0, then 0; the bonus is always a multiple of 5.
		int accessoryDefHp = (int)(accessoryDef * 0.02f * this.GM.accessoryLevel) * 5;
		this.curHp += defenceHp + accessoryDefHp;
		this.maxHp += defenceHp + accessoryDefHp;
		// Weapon level 4 gives a factor of 1.2, so punchSpeed is 0.25.
		this.punchSpeed = 0.3f / weaponSpeed;
		this.helmet.sprite = this.pool.useItems("helmet", this.GM.helmet_id);
		this.jaw.sprite = this.pool.useItems("jaw", this.GM.stat_jaw);
		this.armor.sprite = this.pool.useItems("armor", this.GM.armor_id);
		// Needs at least two BoxCollider2D components, because only index 1 is re-enabled.
		this.colliders = base.gameObject.GetComponents<BoxCollider2D>();
		for (int i = 0; i < this.colliders.Length; i++)
		{
			this.colliders[i].enabled = false;
		}
		this.colliders[1].enabled = true;
		this.GM.atackMulti = this.GM.levels[this.GM.curMap].atackMultiplier;
		this.radar.SetActive(this.GM.isRadar > 0);
		this.weapon.Init();
		this.hpBar.UpdateHp(this.curHp / this.maxHp, this.curHp.ToString("0"));
	}

	public void Update()
	{
		if (this.state == "MoveForvard")
		{
			this.MoveForvard();
		}
		if (this.state == "MoveToEnemy")
		{
			this.MoveToEnemy();
		}
	}

	private void FixedUpdate()
	{
		// A target behind the player is pulled up to its position and speed drops to 0, so the
		// player never moves backward.
		if (this.pos.x < base.transform.position.x)
		{
			this.pos.x = base.transform.position.x;
			this.speedX = 0f;
		}
		// A vertical offset within 4 units of attackBox also pins the target, halting forward
		// movement.
		if ((this.pos.y < base.transform.position.y || this.pos.y > base.transform.position.y) && this.colliders[1].Distance(this.attackBox).distance < 4f && this.pos.x >= base.transform.position.x)
		{
			this.pos.x = base.transform.position.x;
			this.speedX = 0f;
		}
		// Lerp closes speedX * fixedDeltaTime of the remaining gap each step, so speed 5 at 0.02 s
		// closes 10 percent and slows near the target.
		base.transform.position = Vector3.Lerp(base.transform.position, this.pos, this.speedX * Time.fixedDeltaTime);
	}

	private void MoveForvard()
	{
		if (this.animator.GetFloat("Blend") < 1f)
		{
			// At 0.0125 per frame, Blend takes 80 frames to go from 0 to 1, so the timing depends
			// on frame rate.
			this.animator.SetFloat("Blend", this.animator.GetFloat("Blend") + 0.0125f);
		}
		// normalizedTime passes 1 once the layer-0 clip has played through.
		if (this.animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 1f)
		{
			this.state = "Run";
			this.speedX = this.GM.stat_speed;
		}
	}

	private void MoveToEnemy()
	{
		if (this.animator.GetFloat("Blend") > 0f)
		{
			// At 0.025 per frame, Blend falls from 1 to 0 in 40 frames.
			this.animator.SetFloat("Blend", this.animator.GetFloat("Blend") - 0.025f);
		}
	}

	public void TeethAttack()
	{
		// Pinning the target to the current position stops movement during the bite.
		this.pos = base.transform.position;
		this.attackTime = Time.time;
		this.attackDelay = 0.075f;
		this.isContactPunch = false;
		this.isPunch = true;
		// The green channel scales with stat_jaw: 17 gives 0.2, 0 gives pure red.
		this.teethFX.startColor = new Color(1f, 0.2f * (this.GM.stat_jaw / 17f), 0f, 1f);
	}

	public void PunchAttack()
	{
		this.attackTime = Time.time;
		if (this.GM.weapon_id == 0)
		{
			// With punchSpeed 0.3, weapon 0 waits 0.12 s, weapon 1 waits 0.075 s and others wait
			// 0.0375 s.
			this.attackDelay = 0.4f * this.punchSpeed;
		}
		else if (this.GM.weapon_id == 1)
		{
			this.attackDelay = 0.25f * this.punchSpeed;
		}
		else
		{
			this.attackDelay = 0.125f * this.punchSpeed;
		}
		this.isContactPunch = false;
		this.isPunch = true;
	}

	public void StopAnimation()
	{
		this.btn_1.IsActive = false;
		this.btn_1.GetComponent<Button>().interactable = false;
		for (int i = 0; i < this.colliders.Length; i++)
		{
			this.colliders[i].enabled = false;
		}
		this.attackBox.enabled = false;
		// The target x returns to the LevelManager start position.
		this.pos.x = this.GM.LM.pos.x;
		if (this.GM.isStore)
		{
			LevelManager levelManager = UnityEngine.Object.FindObjectOfType<LevelManager>();
			levelManager.isFollow = false;
			// In store mode, ang tweens to 0.5 over one second and then the shake starts at the
			// player's height.
			DOTween.To(() => levelManager.ang, delegate(float x)
			{
				levelManager.ang = x;
			}, 0.5f, 1f).OnComplete(delegate
			{
				levelManager.Shake(base.transform.localPosition.y);
			});
		}
		else
		{
			// Time resumes for the ad, and Results sets it back to 0.
			Time.timeScale = 1f;
			Admob.instance.ShowAd();
			UnityEngine.Object.FindObjectOfType<LevelManager>().Results();
		}
		this.state = "Dance";
	}

	public void AddAction(string nameId)
	{
		if (nameId == "TEETH")
		{
			this.btn_1.actionNum = 0;
		}
		else if (nameId == "PUNCH")
		{
			this.btn_1.actionNum = 3;
		}
		else if (nameId == "PUNCH_END")
		{
			this.btn_1.actionNum = 4;
			// Only PUNCH_END changes the button label.
			this.btn_1.txt.text = "Bite";
		}
		else
		{
			this.btn_1.actionNum = 0;
		}
		this.btn_1.IsActive = true;
	}

	public void StopGunSpell()
	{
		if (this.GM.isStore)
		{
			TutorAnimator.instance.AnimationTutor("GUN");
		}
		this.weapon.To_Normal_Attack();
	}

	public void Damage_Physical(float n, float punch)
	{
		if (!this.isDie)
		{
			// While attacking, defAdd grows by punch on each hit and adds to defence: with n 20,
			// defence term 1 and punch 3, the hit does 16; in other states defAdd resets and the
			// same hit does 30 - 1 = 29.
			if (this.state == "Attack" || this.state == "CatSpell" || this.state == "RunAway")
			{
				this.GM.defAdd += punch;
				// Mathf.Max keeps a strong defence from healing.
				this.curHp -= Mathf.Max(0f, n - (this.GM.defence * 0.05f * this.GM.levelDef + this.GM.defAdd));
				this.hpBar.UpdateHp(this.curHp / this.maxHp, this.curHp.ToString("0"));
			}
			else
			{
				this.GM.defAdd = 0f;
				this.curHp -= Mathf.Max(0f, n * 1.5f - (this.GM.defence * 0.05f * this.GM.levelDef + this.GM.defAdd));
				this.hpBar.UpdateHp(this.curHp / this.maxHp, this.curHp.ToString("0"));
			}
			if (this.curHp <= 0f)
			{
				this.isDie = true;
				this.state = "Idle";
				this.hpBar.UpdateHp(this.curHp / this.maxHp, this.curHp.ToString("0"));
				this.StopAnimation();
				UnityEngine.Object.FindObjectOfType<LevelManager>().isFollow = false;
				// Every Animator in the scene is frozen, not only the player's.
				Animator[] animators = UnityEngine.Object.FindObjectsOfType<Animator>();
				for (int i = 0; i < animators.Length; i++)
				{
					animators[i].speed = 0f;
				}
			}
		}
	}

	public void ChangeState(string nextState)
	{
		this.state = nextState;
	}

	public void ResetShild()
	{
		gl.shildReady = 0;
	}

	private GameManager GM;

	private ObjectPooler pool;

	public WeaponController weapon;

	private Animator animator;

	public SpriteRenderer helmet;

	public SpriteRenderer jaw;

	public SpriteRenderer armor;

	private float curHp;

	private float maxHp;

	/// <summary>
	/// attackTime and attackDelay are always set together by the attack methods.
	/// </summary>
	private float attackTime;

	private float attackDelay;

	private float punchSpeed;

	private float speedX;

	private int punchPower;

	private int bitePower;

	/// <summary>
	/// Target position that FixedUpdate lerps toward.
	/// </summary>
	private Vector3 pos;

	public bool isRun;

	public bool isDie;

	public bool isReport;

	public bool isPunch;

	public bool isContactPunch;

	public GameObject radar;

	public ParticleSystem teethFX;

	public BoxCollider2D attackBox;

	private BoxCollider2D[] colliders;

	private ContactFilter2D contactFilter;

	public HpBar hpBar;

	public ActionBtnBase btn_1;

	/// <summary>
	/// Compared by exact string in Update and Damage_Physical.
	/// </summary>
	private string state;
}
