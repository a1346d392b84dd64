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

	/// <summary>
	/// Shows the share of the boss's parts that are still whole.
	/// </summary>
	public void ChangeStatus()
	{
		this.myBoss.UpdateData();
		this.UpdateLine(1f - (float)this.myBoss.totalDamaged / this.myBoss.parts.Length);
		this.isChanged = false;
	}

	public Image line;

	public EnemyBase myBoss;

	public bool isChanged;

	public static bool bossKilled;
}
