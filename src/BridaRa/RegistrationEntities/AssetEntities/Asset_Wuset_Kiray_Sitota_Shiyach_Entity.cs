/*
 * Runs the asset transaction workflow on asset_transaction and keeps stock in step with it. A row
 * is decided by the boss (RequestSteps.BossDecides, 'requested' to 'boss-confirmed'), then by
 * finance ('finance-confirmed'), then by the store keeper. The store keeper either cancels it or
 * assures it, and on assuring HandOut takes the material quantity out or marks the house taken.
 * Lent and rented rows that are assured count as out (the Out filter) and can later be marked
 * 'returned', which gives the quantity or the house back. Every state change is an UPDATE guarded
 * by the expected current status, so repeating a step changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntities.AssetEntities
{
    /// <summary>
    /// Lending (kind 1), renting (2), giving (3) and selling (4) of a material (qusaquse_id, quantity) or a house (house_id).
    /// </summary>
    public class Asset_Wuset_Kiray_Sitota_Shiyach_Entity
    {
        private const string Select = "SELECT t.*, q.name AS qusaquse_name, q.code AS qusaquse_code, h.code AS house_code FROM asset_transaction t"
            + " LEFT JOIN qusaquse q ON q.id = t.qusaquse_id LEFT JOIN house h ON h.id = t.house_id ";
        /// <summary>
        /// Kinds 1 and 2 are the only ones that return; a given or sold asset (3, 4) never shows
        /// here.
        /// </summary>
        private const string Out = "WHERE t.kind IN (1, 2) AND t.status = 'assured' ";

        public bool SaveTransactionData(Dictionary<string, string> tData)
        {
            return DataAccess.Insert("asset_transaction", tData) > 0;
        }

        public bool UpdateTransactionData(Dictionary<string, string> tData)
        {
            return DataAccess.Update("asset_transaction", tData);
        }

        public DataTable LoadTransactionInformation()
        {
            return DataAccess.Query(Select + "ORDER BY t.id");
        }

        public DataTable LoadTransactionInformation(int tId)
        {
            return DataAccess.Query(Select + "WHERE t.id = @p0", tId);
        }

        public DataTable LoadBossUnconfirmedTransactions()
        {
            return Status("requested");
        }

        public DataTable LoadFinanceUnconfirmedTransactions()
        {
            return Status("boss-confirmed");
        }

        public DataTable LoadStoreKeeperUnconfirmedTransactions()
        {
            return Status("finance-confirmed");
        }

        /// <summary>
        /// The rows waiting for the store keeper: as LoadStoreKeeperUnconfirmedTransactions.
        /// </summary>
        public DataTable LoadTransactionInformationWaiting()
        {
            return LoadStoreKeeperUnconfirmedTransactions();
        }

        /// <summary>
        /// The boss decides a 'requested' row: see RequestSteps.BossDecides.
        /// </summary>
        public bool SendBossConfirmationData(Dictionary<string, string> bcData)
        {
            return RequestSteps.BossDecides("asset_transaction", bcData);
        }

        /// <summary>
        /// Reads "decision": 'confirmed' makes a 'boss-confirmed' row 'finance-confirmed', 'rejected' makes it 'cancelled'.
        /// </summary>
        public bool SendFinanceConfirmationData(Dictionary<string, string> fData)
        {
            // @p0 must be 'confirmed' or 'rejected', otherwise no row matches. An absent
            // finance_user_id or finance_date becomes null through GetValueOrDefault, while a
            // missing decision or id key throws.
            return DataAccess.Execute("UPDATE asset_transaction SET status = CASE @p0 WHEN 'confirmed' THEN 'finance-confirmed' ELSE 'cancelled' END,"
                + " finance_user_id = @p1, finance_date = @p2 WHERE id = @p3 AND status = 'boss-confirmed' AND @p0 IN ('confirmed', 'rejected')",
                fData["decision"], fData.GetValueOrDefault("finance_user_id"), fData.GetValueOrDefault("finance_date"), fData["id"]);
        }

        /// <summary>
        /// Hands a 'finance-confirmed' row out: a material's available quantity falls by the quantity (false when too few
        /// are left), a house is marked taken (false when it is taken already).
        /// </summary>
        public bool AssureTransaction(string name, int tId, string skConDate)
        {
            // Close runs first, and && skips HandOut when it fails; HandOut then reads the row
            // again to get house_id, qusaquse_id and quantity. Both run inside one
            // DataAccess.Transaction call, which receives their joint result.
            return DataAccess.Transaction(() => Close(name, tId, skConDate, "assured") && HandOut(LoadTransactionInformation(tId).Rows[0]));
        }

        public bool CancelTransactionRequest(string skName, int tId, string skCconfirmationDate)
        {
            return Close(skName, tId, skCconfirmationDate, "cancelled");
        }

        /// <summary>
        /// Lent or rented assets handed out and not returned.
        /// </summary>
        public DataTable LoadBorrowedAndRentedListTransactions()
        {
            return DataAccess.Query(Select + Out + "ORDER BY t.return_date");
        }

        public DataTable LoadDeadLinePassedBorrowedAndRentedAssetList()
        {
            // date() compares calendar days in local time and the test is strict, so a row due
            // today is not yet overdue.
            return DataAccess.Query(Select + Out + "AND date(t.return_date) < date('now', 'localtime') ORDER BY t.return_date");
        }

        public DataTable LoadTransactionInformationForReturn(int tId)
        {
            return DataAccess.Query(Select + Out + "AND t.id = @p0", tId);
        }

        /// <summary>
        /// Reads "id", returned_date, return_comment, return_store_keeper_id; the quantity comes back to the material.
        /// </summary>
        public bool SaveRetuns(Dictionary<string, string> rData)
        {
            // Parsed before the transaction starts; a non-numeric id throws FormatException.
            int id = int.Parse(rData["id"]);
            return DataAccess.Transaction(() =>
            {
                // The false flag makes Return match only material rows (house_id null), so a house
                // loan must go through SaveHouseRetuns.
                if (!Return(id, rData.GetValueOrDefault("returned_date"), rData.GetValueOrDefault("return_comment"), rData.GetValueOrDefault("return_store_keeper_id"), false)) return false;
                // Read after the status change to get the material id and the quantity to put
                // back.
                DataRow t = LoadTransactionInformation(id).Rows[0];
                new QusaquseInformationEntity().SetReturnedQuseQuantity(Convert.ToInt32(t["qusaquse_id"]), Convert.ToInt32(t["quantity"]));
                return true;
            });
        }

        /// <summary>
        /// The transaction's own house (house_id) is freed; houseCode is not read.
        /// </summary>
        public bool SaveHouseRetuns(int zwId, string retDate, string houseCode, string comment, int skId)
        {
            // Return runs with the house flag first; the row's own house_id is freed only if that
            // return matched.
            return DataAccess.Transaction(() => Return(zwId, retDate, comment, skId, true) && FreeHouse(LoadTransactionInformation(zwId).Rows[0]["house_id"]));
        }

        public DataTable LoadTransactionInformationForPermissionLetter(int transactionId)
        {
            // A permission letter exists for a row that has been handed out, whether returned or
            // not.
            return DataAccess.Query(Select + "WHERE t.id = @p0 AND t.status IN ('assured', 'returned')", transactionId);
        }

        public DataTable LoadTransactionInformationForReturningInformationLetter(int transactionId)
        {
            return DataAccess.Query(Select + "WHERE t.id = @p0 AND t.status = 'returned'", transactionId);
        }

        private static DataTable Status(string status)
        {
            return DataAccess.Query(Select + "WHERE t.status = @p0 ORDER BY t.id", status);
        }

        private static bool Close(string name, int id, string date, string status)
        {
            // Parameters by position: name @p0, id @p1, date @p2, status @p3; only a
            // finance-confirmed row can be closed.
            return DataAccess.Execute("UPDATE asset_transaction SET status = @p3, store_keeper_name = @p0, store_keeper_date = @p2 WHERE id = @p1 AND status = 'finance-confirmed'",
                name, id, date, status);
        }

        private static bool HandOut(DataRow t)
        {
            // For a house, the taken = 0 guard makes the update match nothing when the house is
            // already out.
            if (t["house_id"] != DBNull.Value) return DataAccess.Execute("UPDATE house SET taken = 1 WHERE id = @p0 AND taken = 0", t["house_id"]);
            QusaquseInformationEntity material = new QusaquseInformationEntity();
            int quseId = Convert.ToInt32(t["qusaquse_id"]);
            // Stock after handing out: 10 available and 4 requested leave 6, which is written
            // back, while 3 available and 4 requested give -1, so nothing is written and false is
            // returned.
            int left = Convert.ToInt32(material.LoadQuseInformation(quseId).Rows[0]["available_quantity"]) - Convert.ToInt32(t["quantity"]);
            if (left < 0) return false;
            material.SetQuseQuantity(quseId, left);
            return true;
        }

        /// <summary>
        /// Marks a house free by its id: codes repeat across house types.
        /// </summary>
        internal static bool FreeHouse(object houseId)
        {
            return new HouseEntity().UpdateHouseData(new Dictionary<string, string> { { "id", houseId.ToString() }, { "taken", "0" } });
        }

        private static bool Return(int id, string date, string comment, object storeKeeperId, bool house)
        {
            // Only an assured loan or rental can be returned. @p4 picks house rows (true) or
            // material rows (false), so each return path handles only its own kind.
            return DataAccess.Execute("UPDATE asset_transaction SET status = 'returned', returned_date = @p1, return_comment = @p2, return_store_keeper_id = @p3"
                + " WHERE id = @p0 AND kind IN (1, 2) AND status = 'assured' AND (house_id IS NOT NULL) = @p4", id, date, comment, storeKeeperId, house);
        }
    }
}
