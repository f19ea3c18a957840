/*
 * Connects the game to Unity's in-app purchasing. Init takes manager references from the
 * GameController and, if no store controller exists yet, registers every product in the network
 * manager's purchase table and starts store initialization. PurchaseItem looks up the table entry
 * by item index, remembers it as the current purchase and asks the store to begin buying it. The
 * store later calls ProcessPurchase, which unpacks the receipt JSON in three nested layers,
 * reports a matching purchase to the server and an analytics plugin, and shows a message. The
 * store controller is static, so it outlives any single instance, while the current purchase is
 * per-instance state set before each buy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using IgaworksUnityAOS;
using SyncClient;

public class IAPManager : MonoBehaviour, IStoreListener
{
    private UIManager       m_UImanager;
    private NetworkManager  m_NetManager;
    private OptionManager   m_OptionManager;

    /// <summary>
    /// Static, so once OnInitialized stores it, later IAPManager instances skip re-initialization
    /// through IsInitialized and Init's null check.
    /// </summary>
    private static IStoreController     m_StoreController;              // 유니티 인앱 스토어 컨트롤러
    private static IExtensionProvider   m_StoreExtensionProvider;       // 확장 스토어 프로바이더

    /// <summary>
    /// Set by PurchaseItem just before a purchase starts and read by ProcessPurchase; it stays null
    /// until the first PurchaseItem call.
    /// </summary>
    private DB_PurchaseProductID        m_CurrentPurchaseProduct;

    public IEnumerator Init(GameController _controller)
    {
        // 초기화
        m_OptionManager         = _controller.m_OptionManager;
        m_NetManager            = _controller.m_NetworkManager;
        m_UImanager             = _controller.m_UIManager;

        // 초기화 실패로 스토어 연결이 안되어 있는 경우
        if (m_StoreController == null) { InitializePurchasing(); }

        // 딜레이 조절할려고
        yield break;
    }

    //--------------------------------------------------------------
    // Environment Initialize

    public void InitializePurchasing()
    {
        if (IsInitialized()) { return; }

        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // Each entry's stored ProductType number is cast straight to Unity's ProductType enum, so
        // the stored numbers must match that enum's values.
        foreach (var element in m_NetManager.m_GameData.m_PurchaseProductID)
        {
            DB_PurchaseProductID _productID = element.Value;
            builder.AddProduct(_productID.ProductID, (ProductType)(_productID.ProductType));
        }

        // Initialization is asynchronous: the result arrives later through OnInitialized or
        // OnInitializeFailed, and until then BuyProductID rejects purchases as not initialized.
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void PurchaseItem(DB_GamePropertyItemData _itemData)
    {
        DB_PurchaseProductID _ppID;
        // The item's Index is the key into the purchase table; an item with no entry is ignored
        // without any message.
        if (!m_NetManager.m_GameData.m_PurchaseProductID.TryGetValue(_itemData.Index, out _ppID)) { return; }
        m_CurrentPurchaseProduct = _ppID;
        BuyProductID(m_CurrentPurchaseProduct.ProductID);
    }

    private void BuyProductID(string productId)
    {
        // Any exception from the store is logged and swallowed, so callers get no signal that the
        // purchase did not start.
        try
        {
            if (IsInitialized() == true)
            {
                Product _product = m_StoreController.products.WithID(productId);

                // WithID returns null for an id that InitializePurchasing did not register.
                if (_product != null && _product.availableToPurchase == true)
                {
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", _product.definition.id));
                    m_StoreController.InitiatePurchase(_product);
                }
                else
                {
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            else
            {
                 Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }
        catch (Exception e)
        {
            Debug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Every path returns Complete, so the store treats the transaction as finished whether or not
    /// it was forwarded to the server.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (args.purchasedProduct.receipt == null)
        {
            string _msg = ExtensionTools.MyLanguageString("&1정상적이지 않은 결제입니다&&2It's irregular purchasing&");
            m_UImanager.SystemMentClient(_msg);
            return PurchaseProcessingResult.Complete; // 초기 결제는 조기에 끊김
        }

        // The receipt is JSON whose Payload field is itself a JSON string, and that payload's json
        // field is a third JSON string holding the order data, so each layer is parsed separately
        // and checked for null.
        PurchaseReceipts _recsipt= JsonUtility.FromJson<PurchaseReceipts>(args.purchasedProduct.receipt);

        if (_recsipt.Payload == null)
        {
            string _msg = ExtensionTools.MyLanguageString("&1정상적이지 않은 결제입니다.&&2It's irregular purchasing.&");
            m_UImanager.SystemMentClient(_msg);
            return PurchaseProcessingResult.Complete; // 초기 결제는 조기에 끊김
        }

        PurchasePayload _Payload = JsonUtility.FromJson<PurchasePayload>(_recsipt.Payload);
        if (_Payload.json == null)
        {
            string _msg = ExtensionTools.MyLanguageString("&1정상적이지 않은 결제입니다..&&2It's irregular purchasing..&");
            m_UImanager.SystemMentClient(_msg);
            return PurchaseProcessingResult.Complete; // 초기 결제는 조기에 끊김
        }

        // 상점에 등록된 상품 조회
        if (string.Equals(args.purchasedProduct.definition.id, m_CurrentPurchaseProduct.ProductID, StringComparison.Ordinal))
        {
            // Sends the table index, store-specific id, product id, transaction id and the
            // innermost order JSON to the server.
            m_NetManager.C2SPurchaseCash
            (
                m_CurrentPurchaseProduct.Index,
                args.purchasedProduct.definition.storeSpecificId,
                args.purchasedProduct.definition.id,
                args.purchasedProduct.transactionID,
                _Payload.json
            );

            string _msg = ExtensionTools.MyLanguageString(m_CurrentPurchaseProduct.Info);
            m_UImanager.SystemMentClient(_msg);

            // The order id for the analytics event comes from the innermost JSON layer.
            INAPP_PURCHASE_DATA _inapppurchaseData  = JsonUtility.FromJson<INAPP_PURCHASE_DATA>(_Payload.json);

            // Reports quantity 1 at the table price in Korean won, passing the product id for the
            // name, category and payment-method arguments.
            IgaworksUnityPluginAOS.Adbrix.purchase
            (
                _inapppurchaseData.orderId,
                m_CurrentPurchaseProduct.ProductID,
                m_CurrentPurchaseProduct.ProductID,
                m_CurrentPurchaseProduct.Price,                         // prices,
                1,                                                      // quantity of produt
                IgaworksUnityPluginAOS.Adbrix.Currency.KR_KRW,          // currency
                m_CurrentPurchaseProduct.ProductID                      // payment method

            );
        }

        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }

    public void SendPaymentHelpEmail()
    {
        // Does nothing until the network manager has a client, because the message body reads the
        // user's name from it.
        if (m_NetManager.m_MyClient == null) { return; }

        // 문의 내용
        string email        = "payment-help@mail.example";
        string subject      = ExtensionTools.MyLanguageString("&1결제 관련 문의&&2Payment Help&");
        string escapeSubject= EscapeURL(subject);
        string body         = ExtensionTools.MyLanguageString("&1이 곳에 내용을 작성해주세요.&&2Please Enter your message here&");
        // Appends the user name, stored user email and device details below a separator line so
        // the sender can be identified.
        string uri_Email    = body + "\n\n\n\n________\n" +
                              "User Nick : " + m_NetManager.m_MyClient.m_UserCon.NAME + "\n" +
                              "User Email : " + m_OptionManager.m_UserGoogleEmail + "\n" +
                              "Device ID : " + SystemInfo.deviceUniqueIdentifier + "\n" +
                              "Device Model : " + SystemInfo.deviceModel + "\n" +
                              "Device OS : " + SystemInfo.operatingSystem + "\n" +
                              "________";
        string excapeBody   = EscapeURL(uri_Email);

        // 메일보내기
        Application.OpenURL("mailto:" + email + "?subject=" + escapeSubject + "&body=" + excapeBody);
    }

    private string EscapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }

    /// <summary>
    /// Repeats ProcessPurchase's receipt unpacking without the Payload null check, returning the
    /// inner order JSON, or null when there is no receipt.
    /// </summary>
    private string GetInAppPurchaseData(PurchaseEventArgs args)
    {
        if (args.purchasedProduct.receipt == null) { return null; }

        PurchaseReceipts _recsipt = JsonUtility.FromJson<PurchaseReceipts>(args.purchasedProduct.receipt);
        PurchasePayload _Payload = JsonUtility.FromJson<PurchasePayload>(_recsipt.Payload);

        return _Payload.json;
    }
}

/// <summary>
/// JsonUtility needs these classes to be Serializable with public fields whose names match the JSON
/// keys exactly.
/// </summary>
[Serializable]
public class PurchaseReceipts
{
    public string Store;
    public string TransactionID;
    public string Payload;
}

[Serializable]
public class PurchasePayload
{
    public string json;
    public string signature;
}

[Serializable]
public class INAPP_PURCHASE_DATA
{
    /// <summary>
    /// The only field read in this code, as the order id for the analytics event.
    /// </summary>
    public string orderId;
    public string packageName;
    public string productId;
    public string purchaseTime;
    public string purchaseState;        // 0 -> 구매 완료 // 1 -> 사용자가 구매를 취소
    public string developerPayload;
    public string purchaseToken;
}
