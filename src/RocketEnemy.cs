/*
 * Holds a rocket's setup: Init caches the GameManager, start position, damage and first child
 * transform, and Activate then marks the rocket active and targets the player.
 */
using UnityEngine;

public class RocketEnemy : MonoBehaviour
{
	public void Init(int m_damage)
	{
		GM = GameObject.Find("GameManager").GetComponent<GameManager>();
		pos = base.transform.position;
		damage = m_damage;
		imgTransform = transform.GetChild(0);
	}

	private void Activate()
	{
		isActive = true;
		body = GetComponent<Rigidbody2D>();
		// This reads GM, which is set in Init, so Init must run first.
		target = GM.player.gameObject;
		isFree = false;
	}

	private GameManager GM;

	private int damage;

	private Rigidbody2D body;

	public Transform imgTransform;

	private Vector3 pos;

	private GameObject target;

	private bool isActive;

	private bool isFree;
}
