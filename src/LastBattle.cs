/*
 * Level variant with no map selection, progress line or stage advance; it only shows a kill count,
 * which starts at zero when kills are initialized.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class LastBattle : LevelManager
{
	public TextMeshProUGUI txt_kills;

    public override void SelectMap()
    {
    }

    public override void InitProgressLine()
    {
    }

    public override void NextStage()
    {
    }

    public override void InitKills()
    {
        UpdateKills(0);
    }

    public override void UpdateKills(int n)
    {
        txt_kills.text = n.ToString();
    }
}
