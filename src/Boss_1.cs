/*
 * Drives a boss that is placed by PathManager waypoints and takes damage per part rather than by
 * amount. Init picks a depth table by line, registers the boss with the canvas's BossHP bar, and
 * sets its start position and bobbing values. Each physical hit marks at most one nearby undamaged
 * part and notifies the HP bar. UpdateData turns the marks into totalDamaged, and the rocket and
 * explosion coroutines stop once that reaches 2.
 */
using System;
using System.Collections;
using UnityEngine;

public class Boss_1 : EnemyBase
{
	public override void Init(int curLine, int curNum)
	{
		this.myPattern = 1;
		this.curLine = curLine;
		// Stored as odd values, so curNum 0, 1 and 2 become 1, 3 and 5; the position step below
		// still uses the raw argument.
		this.curNum = curNum * 2 + 1;
		this.isLine = false;
		// Only these lines set distanceZ; any other line keeps whatever distanceZ already holds,
		// and the position step reads its first entry.
		if (curLine == 18)
		{
			this.distanceZ = new float[]
			{
				0.1f,
				0.2f,
				0.2f
			};
		}
		else if (curLine == 19)
		{
			this.distanceZ = new float[]
			{
				0.1f,
				0.18f,
				0.22f
			};
		}
		else if (curLine == 20)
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
				0.184f,
				0.248f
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
		this.t = curLine;
		// x and y come from waypoint 480, and z from the waypoint indexed by mySequence minus 30.
		this.target = new Vector3(GameObject.Find("PathManager").GetComponent<PathManager>().wayPathPosition[480].position.x, GameObject.Find("PathManager").GetComponent<PathManager>().wayPathPosition[480].position.y, GameObject.Find("PathManager").GetComponent<PathManager>().wayPathPosition[this.mySequence].position.z - 30f);
		this.startTargetZ = base.transform.position.z;
		this.targetZ = this.startTargetZ - 2f;
		this.freq = 1.6f;
		// Bob height is 90% of enHeight. With enHeight = 10, magnitude is 9 and startY is target.y − 9.
		this.magnitude = this.GM.enHeight * 0.9f;
		this.startY = this.target.y - this.magnitude;
		// With distanceZ[0] = 0.1 the factor is 1, so y is target.y − 14. z sits 20 + 10·curNum
		// behind waypoint t, for example 40 for curNum 2.
		base.transform.localPosition = new Vector3(this.target.x, (this.target.y - 14f) * this.distanceZ[0] * 10f, GameObject.Find("PathManager").GetComponent<PathManager>().wayPathPosition[(int)this.t].position.z - (20 + curNum * 10));
		Vector3 localPosition = this.target;
		localPosition.y -= 1f;
		this.effectBlue.transform.localPosition = localPosition;
		this.effectYellow.transform.localPosition = localPosition;
		this.animator.SetBool("move", true);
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
		// The amount and punch are ignored. A hit counts only parts within 8 units of the boss
		// root, and break limits it to one part per hit; damagedPcs must be at least as long as
		// parts.
		if (this.parts != null)
		{
			for (int i = 0; i < this.parts.Length; i++)
			{
				if (Vector3.Distance(this.parts[i].transform.position, base.transform.position) < 8f && this.damagedPcs[i] == 0)
				{
					this.damagedPcs[i] = 1;
					Debug.LogError("Boss_Damage");
					this.boss_hp.isChanged = true;
					this.boss_hp.ChangeStatus();
					Debug.Log("boss_hp.myBoss = " + this.boss_hp.myBoss.ToString() + " base = " + base.gameObject.name.ToString());
					break;
				}
			}
		}
	}

	public override void UpdateData()
	{
		this.totalDamaged = 0;
		// Each mark is 0 or 1, so totalDamaged is the number of damaged parts; both coroutines
		// stop once it reaches 2.
		for (int i = 0; i < this.parts.Length; i++)
		{
			this.totalDamaged += this.damagedPcs[i];
		}
	}

	public override void StopAnimation()
	{
	}

	private IEnumerator RocketLaunch()
	{
		GameObject currentRocket = this.rockets[0];
		this.state = "launch";
		yield return new WaitForSeconds(3.9f);
		// Each pass launches up to two rockets, the even-index one and then the next, 0.25 s
		// apart. A 1 s boost pause comes before each while sub-weapon 21 is owned. With 4 rockets
		// the passes fire 0,1 and then 2,3.
		while (this.numRocket < this.rockets.Length && this.totalDamaged < 2)
		{
			if (this.numRocket % 2 == 0)
			{
				currentRocket = this.rockets[this.numRocket];
				if (this.GM.isHaveSubWeapon[21])
				{
					this.state = "boost";
					yield return new WaitForSeconds(1f);
				}
				currentRocket.SetActive(true);
				this.state = "launch";
				this.numRocket++;
				yield return new WaitForSeconds(0.25f);
				if (this.numRocket >= this.rockets.Length)
				{
					break;
				}
			}
			if (this.GM.isHaveSubWeapon[21])
			{
				this.state = "boost";
				yield return new WaitForSeconds(1f);
			}
			currentRocket = this.rockets[this.numRocket];
			currentRocket.SetActive(true);
			this.state = "launch";
			this.numRocket++;
			yield return new WaitForSeconds(0.25f);
		}
		yield break;
	}

	private IEnumerator Explosion()
	{
		yield return new WaitForSeconds(8f);
		// Up to 20 blasts, 0.25 s apart, so at most 5 s after the 8 s wait; numExplosion is not
		// reset here, so a later run continues the count.
		while (this.numExplosion < 20 && this.totalDamaged < 2)
		{
			GameObject explosionObj = UnityEngine.Object.Instantiate<GameObject>(this.rocketPrefab, this.rockets[0].transform.position, this.rockets[0].transform.rotation);
			explosionObj.GetComponent<RocketEnemy>().enabled = false;
			explosionObj.transform.GetChild(1).gameObject.SetActive(true);
			this.numExplosion++;
			explosionObj.transform.SetParent(this.rockets[0].transform);
			explosionObj.transform.localPosition = new Vector3(UnityEngine.Random.Range(-1.5f, 1.5f), UnityEngine.Random.Range(-1f, 3.5f), UnityEngine.Random.Range(-6f, 0.1f));
			explosionObj.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
			this.myAudio.clip = this.GM.SM.audioArr[0];
			this.myAudio.Play();
			yield return new WaitForSeconds(0.25f);
		}
		yield break;
	}

	private Boss_HP boss_hp;

	private string state;

	public GameObject[] rockets;

	private int numRocket;

	private int numExplosion;

	public GameObject rocketPrefab;

	private bool isAlive;

	private float t;

	private Vector3 target;

	private float startTargetZ;

	private float targetZ;

	private float freq;

	private float magnitude;

	private float startY;
}
