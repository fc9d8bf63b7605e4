/*
 * Forwards asset purchase request operations to AssetPurchaseRequestEntity and returns its results
 * unchanged. Each method creates a new entity instance per call, so no state is kept between
 * calls. The controller adds no validation, ordering or error handling of its own. The methods
 * cover loading requests, saving and updating them, and a boss-review stage with unconfirmed and
 * confirmed lists plus assure and cancel actions. Whatever the entity does on null input, missing
 * keys or failure reaches the caller as is.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BridaRa.RegistrationEntities.AssetEntities;
namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    public class AssetPurchaseRequestController
    {
        /// <summary>
        /// Returns the full request list; the overload taking requestId narrows it to one request.
        /// </summary>
        public DataTable LoadAssetPurchaseRequestInformation()
        {
            AssetPurchaseRequestEntity assetPurchaseRequestEntity = new AssetPurchaseRequestEntity();
            return assetPurchaseRequestEntity.LoadAssetPurchaseRequestInformation();
        }
        /// <summary>
        /// The dictionary goes to the entity's SavePurchaseAssetRequest, whose name differs from
        /// this method's; the keys it needs are defined by the entity, not checked here.
        /// </summary>
        public bool SaveAssetPurchaseRequest(Dictionary<string, string> assetData)
        {
            AssetPurchaseRequestEntity assetPurchaseRequestEntity = new AssetPurchaseRequestEntity();
            return assetPurchaseRequestEntity.SavePurchaseAssetRequest(assetData);
        }
        /// <summary>
        /// Passes the dictionary through unchanged; success or failure is the entity's bool.
        /// </summary>
        public bool UpdateAssetPurchaseRequest(Dictionary<string, string> assetData)
        {
            AssetPurchaseRequestEntity assetPurchaseRequestEntity = new AssetPurchaseRequestEntity();
            return assetPurchaseRequestEntity.UpdateAssetPurchaseRequest(assetData);
        }
        public DataTable LoadAssetPurchaseRequestInformation(int requestId)
        {

            AssetPurchaseRequestEntity assetPurchaseRequestEntity = new AssetPurchaseRequestEntity();
            return assetPurchaseRequestEntity.LoadAssetPurchaseRequestInformation(requestId);

        }

        /// <summary>
        /// Parameterless list of requests awaiting boss action; the requestId overload further down
        /// loads a single one.
        /// </summary>
        public DataTable LoadBossUnconfirmedPuchaseRequestList()
        {
            AssetPurchaseRequestEntity assetPurchaseRequestEntity = new AssetPurchaseRequestEntity();
            return assetPurchaseRequestEntity.LoadBossUnconfirmedPuchaseRequestList();

        }

        /// <summary>
        /// Boss decision fields travel in a dictionary, and no key is validated before forwarding.
        /// </summary>
        public bool SendBossPuchaseRequestConfirmationData(Dictionary<string, string> bossData)
        {
            AssetPurchaseRequestEntity assetPurchaseRequestEntity = new AssetPurchaseRequestEntity();
            return assetPurchaseRequestEntity.SendBossPuchaseRequestConfirmationData(bossData);

        }

        /// <summary>
        /// AssurePurchaseRequest and CancelPurchaseRequest take the same skName, date string and
        /// requestId. The date is passed as text, so its format is whatever the entity accepts.
        /// </summary>
        public bool AssurePurchaseRequest(string skName, string Date, int requestId)
        {
            AssetPurchaseRequestEntity assetPurchaseRequestEntity = new AssetPurchaseRequestEntity();
            return assetPurchaseRequestEntity.AssurePurchaseRequest(skName, Date, requestId);

        }

        public DataTable LoadBossConfirmedAssetPuchaseRequestList()
        {
            AssetPurchaseRequestEntity assetPurchaseRequestEntity = new AssetPurchaseRequestEntity();
            return assetPurchaseRequestEntity.LoadBossConfirmedAssetPuchaseRequestList();

        }

        public Boolean CancelPurchaseRequest(string skName, string Date, int requestId)
        {
            AssetPurchaseRequestEntity assetPurchaseRequestEntity = new AssetPurchaseRequestEntity();
            return assetPurchaseRequestEntity.CancelPurchaseRequest(skName, Date, requestId);

        }

        public DataTable LoadBossUnconfirmedPuchaseRequestList(int requestId)
        {
            AssetPurchaseRequestEntity assetPurchaseRequestEntity = new AssetPurchaseRequestEntity();
            return assetPurchaseRequestEntity.LoadBossUnconfirmedPuchaseRequestList(requestId);

        }

        /// <summary>
        /// Forwards to the entity method with the same spelling.
        /// </summary>
        public DataTable LoaBossConfirmedPurchasRequestList(int requestId)
        {
            AssetPurchaseRequestEntity assetPurchaseRequestEntity = new AssetPurchaseRequestEntity();
            return assetPurchaseRequestEntity.LoaBossConfirmedPurchasRequestList(requestId);

        }

    }
}
