/*
 * Shows health by writing n into the bar transform's x scale, keeping its y and z.
 */
using UnityEngine;

public class EnHp : MonoBehaviour
{
	public void UpdateHp(float n)
	{
		scale = lineTransform.localScale;
		scale.x = n;
		lineTransform.localScale = scale;
	}

	public Transform lineTransform;

	private Vector3 scale;
}
