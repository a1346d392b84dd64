/*
 * StopAnimation freezes this shooter by disabling only its main animator, not weaponAnimator.
 */
using UnityEngine;

public class En_13 : Enemy_Shooter_2
{
	public override void StopAnimation()
	{
		animator.enabled = false;
	}

	public Animator weaponAnimator;
}
