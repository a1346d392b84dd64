using System;
using TMPro;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Purchasing;
using DG.Tweening;
public class ScreenShop : MonoBehaviour, IStoreListener
{
    private GameManager GM;
    private bool isBlock;
    public Transform pointUp, poinDown;
    public GameObject radar;
    public TextMeshProUGUI txt_name;
    public TextMeshProUGUI txt_radar, txt_loot, txt_ads, txt_buy, txt_restore;
    public GameObject btnBuy, btnRestore;
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;
    public static string radar_id = "com.examplestudio.toomba.radar";


    private void Awake()
    {
        GM = GameManager.instance;
    }
    void Start()
    {
#if UNITY_ANDROID
        radar_id = "com.examplestudio.toomba.radar";
#endif
#if UNITY_IOS
        radar_id = "com.ExampleStudio.toomba.radar";
#endif
        Translate();
        InitializePurchasing();
    }

    public void Move()
    {
        pointUp.DOLocalMove(new Vector3(0, 43, 0), 0.2f);
        poinDown.DOLocalMove(new Vector3(0, -440, 0), 0.2f);

        Invoke("Back", 2f);
    }

    public void Back()
    {
        if (!(m_StoreController != null && m_StoreExtensionProvider != null)) InitializePurchasing();

        pointUp.DOLocalMove(new Vector3(0, 522f, 0), 0.2f);
        poinDown.DOLocalMove(new Vector3(0, -40f, 0), 0.2f);

        if (PlayerPrefs.GetInt("language") > 0)
        {
            txt_name.text = "REWARDED VIDEO";
            txt_ads.text = "watched " + PlayerPrefs.GetInt("ads") + " / " + PlayerPrefs.GetInt("limits");
        }
        else
        {
            txt_name.text = "ПРОСТО РЕКЛАМА";
            txt_ads.text = "просмотрено " + PlayerPrefs.GetInt("ads") + " / " + PlayerPrefs.GetInt("limits");
        }
    }

    public void InitializePurchasing()
    {
        if (m_StoreController != null && m_StoreExtensionProvider != null) return;
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
#if UNITY_ANDROID
        builder.AddProduct("com.examplestudio.toomba.radar", ProductType.Consumable);
#endif
#if UNITY_IOS
        builder.AddProduct("com.ExampleStudio.toomba.radar", ProductType.Consumable);
#endif
        UnityPurchasing.Initialize(this, builder);
    }

    public void Buy_radar(string product)
    {
        m_StoreController.InitiatePurchase(product);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (String.Equals(args.purchasedProduct.definition.id, radar_id, StringComparison.Ordinal))
        {
            CommonEvent.INVOKE_OnGetScrap();
            GameManager.instance.BuySuccess();

        }

        return PurchaseProcessingResult.Complete;
    }

    public void RestorePurchases()
    {

    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        GameManager.instance.BuyError();
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
        HideBtns();
    }

    private void HideBtns()
    {
        if (!m_StoreController.products.WithID(radar_id).hasReceipt) btnBuy.SetActive(true);
        else btnBuy.SetActive(false);
    }

    public void Translate()
    {
        if (PlayerPrefs.GetInt("language") > 0)
        {
            txt_radar.text = "RADAR";
            txt_name.text = "REWARDED VIDEO";
            txt_loot.text = "LOOT";
            txt_buy.text = "BUY";
            txt_restore.text = "RESTORE PURCHASES";
            txt_ads.text = "watched " + PlayerPrefs.GetInt("ads") + " / " + PlayerPrefs.GetInt("limits");

        }
        else
        {
            txt_radar.text = "РАДАР";
            txt_name.text = "ПРОСТО РЕКЛАМА";
            txt_loot.text = "ЛУТ";
            txt_buy.text = "КУПИТЬ";
            txt_restore.text = "ВОССТАНОВИТЬ ПОКУПКИ";
            txt_ads.text = "просмотрено " + PlayerPrefs.GetInt("ads") + " / " + PlayerPrefs.GetInt("limits");
        }
    }
}
