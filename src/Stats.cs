/*
 * Holds stat label references and caches the game manager; Reset only calls UpdateData, whose body
 * is empty.
 */
using UnityEngine;
using TMPro;

public class Stats : MonoBehaviour
{
    public TextMeshProUGUI txtBullet;
    public TextMeshProUGUI txtJaw, txtPunch;
    public TextMeshProUGUI txt_speed;
    public TextMeshProUGUI txt_spell_1, txt_spell_2;
    private GameManager GM;

    private void Start()
    {
        GM = GameManager.instance;
    }

    private void UpdateData()
    {
    }

    /// <summary>
    /// Unity also calls a method named Reset in the editor when the component is added or reset.
    /// </summary>
    public void Reset()
    {
        UpdateData();
    }
}
