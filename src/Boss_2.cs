/*
 * Drives a second boss that is placed by PathManager waypoints and whose part-based damage is
 * reported to the canvas's BossHP bar. Init picks a depth table by line, registers with the HP
 * bar, and places the boss, its two effects and a dust object at fixed waypoints. Soot_1 and
 * Soot_2 each fire one bullet of power 120 per call while curHp is above 0. Explosion fires up to
 * 20 bullets of power 2000, and all three share numShoot.
 */
using System;
using System.Collections;
using UnityEngine;

public class Boss_2 : EnemyBase
{
	public override void Init(int curLine, int curNum)
	{
		this.myPattern = 2;
		this.curLine = curLine;
		this.curNum = curNum;
		this.isLine = false;
		// Only these four lines set distanceZ; other lines keep the existing table.
		if (curLine == 21)
		{
			this.distanceZ = new float[]
			{
				0.1f,
				0.18f,
				0.24f
			};
		}
		else if (curLine == 23)
		{
			this.distanceZ = new float[]
			{
				0.1f,
				0.18f,
				0.22f
			};
		}
		else if (curLine == 25)
		{
			this.distanceZ = new float[]
			{
				0.1f,
				0.182f,
				0.22f
			};
		}
		else if (curLine == 26)
		{
			this.distanceZ = new float[]
			{
				0.1f,
				0.18f,
				0.22f
			};
		}
		this.AddtoScene();
		this.InitBrance();
		if (this.mySequence == 1)
		{
			this.delayTime = 1f;
		}
		// z steps 11 waypoints per curNum from waypoint 200, so curNum 2 gives 200 and 4 gives
		// 222; x comes from waypoint 636 and y from waypoint 480.
		base.transform.localPosition = new Vector3(GameObject.Find("PathManager").GetComponent<PathManager>().wayPathPosition[636].position.x, GameObject.Find("PathManager").GetComponent<PathManager>().wayPathPosition[480].position.y, GameObject.Find("PathManager").GetComponent<PathManager>().wayPathPosition[200 + (curNum - 2) * 11].position.z);
		Vector3 localPosition = GameObject.Find("PathManager").GetComponent<PathManager>().wayPathPosition[636].position;
		this.effectBlue.transform.localPosition = localPosition;
		this.effectYellow.transform.localPosition = localPosition;
		this.animator.SetBool("move", true);
		Vector3 dustPosition = GameObject.Find("PathManager").GetComponent<PathManager>().wayPathPosition[635].position;
		// The dust sits one waypoint before the effects, at waypoint 635.
		this.dustObscure.transform.localPosition = dustPosition;
	}

	private void AddtoScene()
	{
		this.boss_hp = GameObject.FindWithTag("Canvas").transform.Find("BossHP").GetComponent<Boss_HP>();
		this.boss_hp.myBoss = this;
		Debug.Log("addList" + this.boss_hp.myBoss.ToString());
		Debug.Log("addList2" + base.gameObject.name.ToString());
	}

	public override void Damage_Physical(float n, float punch)
	{
		if (this.parts != null)
		{
			for (int i = 0; i < this.parts.Length; i++)
			{
				// The amount and punch are ignored. At most one undamaged part within 8 units is
				// marked per hit, and the HP bar is told to refresh.
				if (Vector3.Distance(this.parts[i].transform.position, base.transform.position) < 8f && this.damagedPcs[i] == 0)
				{
					this.damagedPcs[i] = 1;
					Debug.LogError("Boss_Damage");
					this.boss_hp.isChanged = true;
					this.boss_hp.ChangeStatus();
					break;
				}
			}
		}
	}

	public override void UpdateData()
	{
		this.totalDamaged = 0;
		for (int i = 0; i < this.parts.Length; i++)
		{
			// totalDamaged counts the marked parts; Explosion stops once it reaches 2.
			this.totalDamaged += this.damagedPcs[i];
		}
	}

	public override void StopAnimation()
	{
	}

	public void Soot_1()
	{
		// numShoot is cleared on every call, which also restarts the count that Explosion reads.
		this.numShoot = 0;
		if (this.numShoot < 20 && this.curHp > 0f)
		{
			this.numShoot++;
			GameObject bullet = UnityEngine.Object.Instantiate<GameObject>(this.bulletPrefab, this.shotPoint_1.position, this.shotPoint_1.rotation);
			bullet.GetComponent<BulletEn7>().Init(this.shotPoint_1.position, 120);
			this.myAudio.clip = this.GM.SM.audioArr[4];
			this.myAudio.Play();
		}
	}

	public void Soot_2()
	{
		this.numShoot = 0;
		if (this.numShoot < 20 && this.curHp > 0f)
		{
			this.numShoot++;
			GameObject bullet = UnityEngine.Object.Instantiate<GameObject>(this.bulletPrefab, this.shotPoint_2.position, this.shotPoint_2.rotation);
			bullet.GetComponent<BulletEn7>().Init(this.shotPoint_2.position, 120);
			this.myAudio.clip = this.GM.SM.audioArr[4];
			this.myAudio.Play();
		}
	}

	private IEnumerator Explosion()
	{
		yield return new WaitForSeconds(8f);
		// Bullets go out every 0.25 s after an 8 s wait, all from shotPoint_1, with sound 9
		// instead of the shots' sound 4.
		while (this.numShoot < 20 && this.totalDamaged < 2)
		{
			this.numShoot++;
			GameObject bullet = UnityEngine.Object.Instantiate<GameObject>(this.bulletPrefab, this.shotPoint_1.position, this.shotPoint_1.rotation);
			bullet.GetComponent<BulletEn7>().Init(this.shotPoint_1.position, 2000);
			this.myAudio.clip = this.GM.SM.audioArr[9];
			this.myAudio.Play();
			yield return new WaitForSeconds(0.25f);
		}
		yield break;
	}

	private Boss_HP boss_hp;

	private string state;

	private int numRocket;

	private int numExplosion;

	private int numShoot;

	private bool isAlive;

	public Transform shotPoint_1;

	public Transform shotPoint_2;

	public Transform shotPoint_3;

	public Transform shotPoint_4;

	public GameObject bulletPrefab;

	public GameObject dustObscure;
}
