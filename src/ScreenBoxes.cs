/*
 * Runs the reward-box screen. On load it grants the level's currency, shuffles the slot types and
 * describes the box contents, while the box swings between three anchor points. Move slides the
 * box away and opens a cost dialog. Open_Dialog pays the cost, or ShowAd plays an ad, and either
 * one starts OpenCoroutine. That coroutine plays the opening animation, records the award through
 * SaveNewItem and shows the result text.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ScreenBoxes : MonoBehaviour
{
    private GameManager GM;  
    /// <summary>
    /// Set by Move and cleared only by Close_Dialog or an unaffordable Open_Dialog; while set, Move
    /// and Back do nothing.
    /// </summary>
    private bool isBlock = false; 

    public Transform pointUp;
    public Transform poinDown;
    public Transform pointCircle;
    public GameObject box;
    public GameObject dialog;
    public GameObject btnOpen;
    public GameObject boxOpen;
    public GameObject boxClose;
    public GameObject bonusItemPrefab;
    public GameObject txtObj;
    public RectTransform canvas;

    /// <summary>
    /// Holds one entry per box slot: 4 for an ordinary slot and -1 for the ticket slot.
    /// </summary>
    private int[] arrType;

    public TextMeshProUGUI txt_level, txt_info, txt_open, txt_dialog, txt_watch;
    public Unlocker unlocker;

    private void Awake()
    {
        GM = GameManager.instance;

        GM.gameState = GameState.getaward;

        ObjectPooler.instance.CreatePool(bonusItemPrefab,15,true,PooledObjectType.BonusPanel_BonusItem); 

        arrType = new int[SO.boxes[GM.level].counts];

        int rnd = Random.Range(1,2);
        if(rnd == 1)
        {
            GM.addKeys(SO.boxes[GM.level].currency);
        }
        else
        {
            GameDiam.Add(SO.boxes[GM.level].diamonds);
        }

        // Writes indices 0 through 9, so counts must be at least 10. Slot i gets -1 only when it
        // equals the level's tiket index and that index is not 0. For example, tiket 3 gives nine
        // 4s and a -1 at index 3 before shuffling, while tiket 0 leaves all ten at 4.
        for(int i = 0; i <= 9; i++)
        {
            if(i == SO.boxes[GM.level].tiket)
            {
                if(i == 0)
                {
                    arrType[i] = 4;        
                }    
                else
                {
                    arrType[i] = -1;
                }
            }
            else
            {
                arrType[i] = 4;
            }
        }

        // Sorting by a fresh random key per element shuffles the slots, so the ticket's position
        // changes from visit to visit.
        arrType = arrType.OrderBy(x=>Random.value).ToArray();

        Debug.Log(SO.boxes.Length + " lvl = " + GM.level);

        // The message depends on whether the level gives currency, awards or both; a level with
        // neither leaves txt_info as it was.
        if(SO.boxes[GM.level].currency > 0 && SO.boxes[GM.level].awards.Length == 0)
        {
            if(rnd == 1)
            {
                txt_info.text = "You have been present " + SO.boxes[GM.level].currency.PrettyValues() + " crashes - Find and get gift!"; 
            }
            else
            {
                txt_info.text = "You have been present " + SO.boxes[GM.level].diamonds + " diamonds - Find and get gift!"; 
            }   
        }
        else if(SO.boxes[GM.level].currency == 0 && SO.boxes[GM.level].awards.Length > 0)
        {
            // Award titles are indexed by newItemId minus one, so newItemId counts from 1 and must
            // not exceed the number of awards.
            txt_info.text = "You have been present " + SO.boxes[GM.level].awards[GM.newItemId - 1].title + " - Find and get gift!"; 
        }
        else if(SO.boxes[GM.level].currency > 0 && SO.boxes[GM.level].awards.Length > 0)
        {
            if(rnd == 1)
            {
                txt_info.text = "You have been present " + SO.boxes[GM.level].currency.PrettyValues() + " crashes and " + SO.boxes[GM.level].awards[GM.newItemId - 1].title + " - Find and get gift!"; 
            }
            else
            {
                txt_info.text = "You have been present " + SO.boxes[GM.level].diamonds + " diamonds and " + SO.boxes[GM.level].awards[GM.newItemId - 1].title + " - Find and get gift!"; 
            }    
        }
        // Runs after txt_info is filled, so the reward description is part of the translated text.
        Translate();
    }
    void Start()
    {
        Scale();
        txt_level.transform.localScale = new Vector3(200,200,200);
        canvas.localPosition = new Vector3(0,0,0);
        // The level label shrinks from 200 to 80 over half a second while the canvas rises to y
        // 170 over one second.
        DOTween.To(()=>txt_level.transform.localScale,x=>txt_level.transform.localScale = x,new Vector3(80,80,80),0.5f);
        DOTween.To(()=>canvas.localPosition,x=>canvas.localPosition = x,new Vector3(0,170,0), 1);
        // Moves the box only along x, to the x positions of the centre, up and down points in
        // turn, each leg taking 0.5 s with a 0.3 s pause before the second; the loop never ends.
        DOTween.Sequence()
            .Append(box.transform.DOMoveX(pointCircle.position.x,0.5f))
            .Append(box.transform.DOMoveX(pointUp.position.x,0.5f).SetDelay(0.3f))
            .Append(box.transform.DOMoveX(poinDown.position.x,0.5f))
            .Append(box.transform.DOMoveX(pointCircle.position.x,0.5f))
            .SetLoops(-1,LoopType.Restart);
    }

    public void Move()
    {
        if(!isBlock){
            isBlock = true;
            // The target is 900 local units right of the box, and the dialog scales in only after
            // that one-second slide completes.
            var v = box.transform.localPosition;
            v.x += 900;
            txt_open.text = SO.boxes[GM.level].cost.ToString();
            dialog.SetActive(true);
            btnOpen.SetActive(false);
            // The dialog starts at zero scale, pops to 1.5 and then settles at 1, because the
            // second tween waits for the first to end.
            dialog.transform.localScale = new Vector3(0,0,0);
            box.transform.DOScale(new Vector3(0.8f,0.8f,0.5f),0.5f);
            box.transform.DOLocalMoveX(v.x,1f).SetEase(Ease.InQuad).OnComplete(()=>{
                dialog.transform.DOScale(new Vector3(1.5f,1.5f,0.5f),0.3f);
                dialog.transform.DOScale(new Vector3(1,1,1),0.3f).SetDelay(0.3f);
            });
            GM.SaveData();
        }
    }

    public void Back()
    {
        if(!isBlock){
            
            GM.ChangeScreen(EScreen.Game);
            GM.SaveData();
        }
    }

    public void Open_Dialog()
    {
        dialog.SetActive(false);
        btnOpen.SetActive(true);
        // Affordability is checked against GM.scrap, and the cost is then taken by calling addKeys
        // with a negative amount.
        if(GM.scrap >= SO.boxes[GM.level].cost){
            GM.addKeys(-SO.boxes[GM.level].cost);
            StartCoroutine(OpenCoroutine());
        }
        else{
            txt_watch.text = "Watch ad and open the box for free!";
            // Clearing the block lets the player tap Move again while the watch prompt is shown.
            isBlock = false;
        }   
    }

    public void Close_Dialog()
    {
        dialog.SetActive(false);
        btnOpen.SetActive(true);
        // isBlock must be cleared first, or the Move call below would return at once; Move then
        // slides the box a further 900 units and reopens the dialog.
        isBlock = false;
        gameObject.GetComponent<ScreenBoxes>().Move();

    }

    public void ShowAd()
    {
        UnityAds.ShowAds(result => 
        {
            // Only a finished ad opens the box; any other result leaves the dialog showing and
            // isBlock set.
            if(result == UnityAds.Result.Finished)
            {
                dialog.SetActive(false);
                btnOpen.SetActive(true);

                StartCoroutine(OpenCoroutine());
            }
            else
            {
                Debug.Log("error!"); 
            }
        });
    }

    public void Start_open()
    {
        
    }

    void Scale()
    {
    }

    private IEnumerator OpenCoroutine()
    {
        // Shows the open sprite for 2 s and nothing for 1 s, then brings the closed sprite back
        // from zero scale for the shake and pulse phases.
        boxClose.SetActive(false);
        boxOpen.SetActive(true);

        yield return new WaitForSeconds(2);
        
        boxOpen.SetActive(false);

        yield return new WaitForSeconds(1);

        boxClose.SetActive(true);
        boxClose.transform.localScale = new Vector3(0,0,0);
        // cid is read before SaveNewItem increments newItemId, so the result text below names the
        // award that was just unlocked.
        int cid = GM.newItemId;
        SaveNewItem(cid,arrType);
        // Each shake target picks x and y from 99, 100 and 101 only once, when the sequence is
        // built, so all four loops reuse that same target.
        int[] ay = {100,99,101};
        DOTween.Sequence()
            .Append(boxClose.transform.DOScale(new Vector3(ay[Random.Range(0,3)],ay[Random.Range(0,3)],1f),0.4f))
            .Append(boxClose.transform.DOScale(new Vector3(90,90,90),0.2f))
            .SetLoops(4,LoopType.Restart);

        yield return new WaitForSeconds(1.3f);
        boxClose.transform.localScale = new Vector3(1,1,1);
        DOTween.Sequence()
            .Append(boxClose.transform.DOScale(new Vector3(0.8f,0.8f,0.5f),0.5f))
            .Append(boxClose.transform.DOScale(new Vector3(0.81f,0.81f,0.5f),0.5f))
            .SetLoops(2,LoopType.Restart);

        yield return new WaitForSeconds(1.3f);
        boxClose.transform.DOScale(new Vector3(2,2,0.5f),0.2f);
        boxClose.transform.DOScale(new Vector3(3,3,0.5f),0.1f);
        boxClose.SetActive(false);

        yield return new WaitForSeconds(0.3f);

        // SetParent keeps the world position by default, so the item stays where the box burst
        // open.
        GameObject gm = Instantiate(bonusItemPrefab, boxClose.transform.position, Quaternion.identity);
        gm.transform.SetParent(txtObj.transform);
        gm.transform.localScale = new Vector3(12,12,12);
        gm.transform.DOScale(new Vector3(25,25,25),0.2f);

        yield return new WaitForSeconds(0.3f);
        // Uses the same three cases as the message in Awake, with cid, so the title matches the
        // award marked in SaveNewItem.
        if(SO.boxes[GM.level].currency > 0 && SO.boxes[GM.level].awards.Length == 0)
        {
            txt_dialog.text = "Mining complete! You have been awarding " + SO.boxes[GM.level].currency.PrettyValues() + " crashes!";
        }
        else if(SO.boxes[GM.level].currency == 0 && SO.boxes[GM.level].awards.Length > 0)
        {
            txt_dialog.text = "Mining complete! You have been awarding " + SO.boxes[GM.level].awards[cid - 1].title + "!";
        } 
        else if(SO.boxes[GM.level].currency > 0 && SO.boxes[GM.level].awards.Length > 0)
        {
            txt_dialog.text = "Mining complete! You have been awarding " + SO.boxes[GM.level].awards[cid - 1].title + " and " + SO.boxes[GM.level].currency.PrettyValues() + " crashes!";
        }
        unlocker.StartAnim();
    }

    void SaveNewItem(int cid, int[] arr)
    {
        Debug.Log("new id -> " + cid);
        // For levels without awards, all bookkeeping is skipped and newItemId stays the same.
        if(SO.boxes[GM.level].awards.Length == 0) return;

        // Marks the award as obtained, then advances newItemId so the next box offers the
        // following award.
        SO.boxes[GM.level].awards[cid - 1].status = 1;

        GM.newItemId++;
        GM.SaveData();

        // Rebuilds the level's item id list in award order each time, replacing any earlier array.
        SO.awards4Box[GM.level] = new int[SO.boxes[GM.level].awards.Length];
        for(int i = 0; i < SO.boxes[GM.level].awards.Length; i++)
        {
            SO.awards4Box[GM.level][i] = SO.boxes[GM.level].awards[i].itemId;
        }
    }

    public void Translate()
    {
        // Translates whatever each label holds when called, and only when a translator exists and
        // SO.local is not 2; text set later in Move, Open_Dialog or OpenCoroutine is not passed
        // through here.
        if(SO.GoogleTranslator != null && SO.local != 2)
        {
            SO.INSTANCE.SetText(SO.GoogleTranslator.Translate_ToDestLanguage(txt_info.text),txt_info);
            SO.INSTANCE.SetText(SO.GoogleTranslator.Translate_ToDestLanguage(txt_open.text),txt_open);
            SO.INSTANCE.SetText(SO.GoogleTranslator.Translate_ToDestLanguage(txt_dialog.text),txt_dialog);
            SO.INSTANCE.SetText(SO.GoogleTranslator.Translate_ToDestLanguage(txt_watch.text),txt_watch);
        }
    }
}
