using UnityEngine;
using UnityEngine.UI;

public class Boss_HP : MonoBehaviour
{
	/// <summary>
	/// Scales the bar horizontally; 0.5 draws it half width.
	/// </summary>
	public void UpdateLine(float n)
	{
		this.line.rectTransform.localScale = new Vector3(n, 1f, 1f);
	}

	public Image line;
}
