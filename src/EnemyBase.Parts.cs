/*
 * Adds a facing flip and per-part damage bookkeeping to EnemyBase, plus the movement, timing and
 * effect fields it shares.
 */
using System.Collections;
using UnityEngine;

public partial class EnemyBase
{
	/// <summary>
	/// Mirrors the enemy so that it faces the other way.
	/// </summary>
	public IEnumerator Flip()
	{
		// Negating scale x mirrors the enemy. As a coroutine, this runs only when started and ends
		// at once.
		Vector3 localScale = base.transform.localScale;
		localScale.x = -localScale.x;
		base.transform.localScale = localScale;
		yield break;
	}

	/// <summary>
	/// A boss's parts all start undamaged.
	/// </summary>
	public void InitBrance()
	{
		// There is one counter per part, so parts must be set before this call.
		this.damagedPcs = new int[this.parts.Length];
		this.totalDamaged = 0;
	}

	[HideInInspector]
	public float resetAttackTime;

	[HideInInspector]
	public bool isLeft;

	[HideInInspector]
	public float speed;

	[HideInInspector]
	public int myPattern;

	[HideInInspector]
	public int curLine;

	[HideInInspector]
	public int curNum;

	[HideInInspector]
	public bool isLine;

	[HideInInspector]
	public float[] distanceZ;

	public int mySequence;

	[HideInInspector]
	public float delayTime;

	public GameObject effectBlue;

	public GameObject effectYellow;

	public GameObject[] parts;

	[HideInInspector]
	public int[] damagedPcs;

	[HideInInspector]
	public int totalDamaged;

	public AudioSource myAudio;
}
