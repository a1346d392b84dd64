/*
 * Animates a UI fill bar and percentage label toward a target. UpdateLine sets the clamped target,
 * and FixedUpdate moves the shown value toward it in fixed steps until it reaches the target or
 * the bar is full.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ProgressBar : MonoBehaviour
{
    public Image line;
    public TextMeshProUGUI stageTxt;
    public TextMeshProUGUI persentTxt;

    private bool isMove;
    float curP = 0;
    float maxP = 0;

    public void Init(string txt)
    {
        UpdateLine(0);
    }   

    public void UpdateLine(float n)
    {
        // Clamps n to at most 100, so 150 gives 100 and 40 gives 40.
        maxP = (100 - (100 - (n <= 100 ? n : 100)));
        isMove = true;
    }

    private void FixedUpdate() 
    {
        if(isMove)
        {
            if(curP < maxP)
            {
                if(curP >= 100)
                {
                    isMove = false;
                    return;
                }

                // Progress only rises, by 0.3 per physics step, so going from 0 to 40 takes 134
                // steps.
                curP += 0.3f;
                line.fillAmount = curP/100;
                persentTxt.text = Mathf.Round(curP) + "%";
                
                if (line.fillAmount >= 1)
                {
                    isMove = false;
                }
            }
            else
            {
                isMove = false;
            }
        }
    }
}
