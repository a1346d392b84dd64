/*
 * Shows health as an Image fill amount, which Unity clamps to 0–1, with a caller-supplied label.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class HpBar : MonoBehaviour
{
    public Image hpLine;
    public Image expLine;
    public TextMeshProUGUI txt;

    public void UpdateHp(float n, string t)
    {
        hpLine.fillAmount = n;
        txt.text = t;
    }
}
