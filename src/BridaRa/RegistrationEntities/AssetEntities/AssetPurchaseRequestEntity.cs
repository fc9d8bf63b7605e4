/*
 * Purchase requests in asset_purchase_request move by status. They start as 'requested', get the
 * boss's decision through RequestSteps.BossDecides, and 'boss-confirmed' rows are then closed by
 * the store keeper as 'assured' or 'cancelled'. The boss lists come from List and the closing from
 * Close, and both filter on status.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntities.AssetEntities
{
    public class AssetPurchaseRequestEntity
    {
        public DataTable LoadAssetPurchaseRequestInformation()
        {
            return DataAccess.Query("SELECT * FROM asset_purchase_request ORDER BY id");
        }

        public DataTable LoadAssetPurchaseRequestInformation(int requestId)
        {
            return DataAccess.Query("SELECT * FROM asset_purchase_request WHERE id = @p0", requestId);
        }

        public bool SavePurchaseAssetRequest(Dictionary<string, string> assetData)
        {
            // status is written as given in assetData; the boss lists only show the row when it is
            // 'requested'.
            return DataAccess.Insert("asset_purchase_request", assetData) > 0;
        }

        public bool UpdateAssetPurchaseRequest(Dictionary<string, string> assetData)
        {
            return DataAccess.Update("asset_purchase_request", assetData);
        }

        public DataTable LoadBossUnconfirmedPuchaseRequestList()
        {
            return List("requested", 0);
        }

        public DataTable LoadBossUnconfirmedPuchaseRequestList(int requestId)
        {
            return List("requested", requestId);
        }

        public DataTable LoadBossConfirmedAssetPuchaseRequestList()
        {
            return List("boss-confirmed", 0);
        }

        public DataTable LoaBossConfirmedPurchasRequestList(int requestId)
        {
            return List("boss-confirmed", requestId);
        }

        /// <summary>
        /// The boss decides a 'requested' row: see RequestSteps.BossDecides.
        /// </summary>
        public bool SendBossPuchaseRequestConfirmationData(Dictionary<string, string> bossData)
        {
            return RequestSteps.BossDecides("asset_purchase_request", bossData);
        }

        public bool AssurePurchaseRequest(string skName, string Date, int requestId)
        {
            return Close(skName, Date, requestId, "assured");
        }

        public bool CancelPurchaseRequest(string skName, string Date, int requestId)
        {
            return Close(skName, Date, requestId, "cancelled");
        }

        private static DataTable List(string status, int id)
        {
            // An id of 0 turns off the id filter: List("requested", 0) returns every requested
            // row, while List("requested", 7) returns only row 7, and only while it is still
            // requested.
            return DataAccess.Query("SELECT * FROM asset_purchase_request WHERE status = @p0 AND (@p1 = 0 OR id = @p1) ORDER BY id", status, id);
        }

        private static bool Close(string name, string date, int id, string status)
        {
            // Parameters map by position: name to @p0, date to @p1, id to @p2, status to @p3. The
            // status guard lets only a boss-confirmed row be closed, and only once.
            return DataAccess.Execute("UPDATE asset_purchase_request SET status = @p3, store_keeper_name = @p0, store_keeper_date = @p1 WHERE id = @p2 AND status = 'boss-confirmed'",
                name, date, id, status);
        }
    }
}
