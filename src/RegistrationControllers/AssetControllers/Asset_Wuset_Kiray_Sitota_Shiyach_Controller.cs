/*
 * Forwards each step of an asset transaction workflow to Asset_Wuset_Kiray_Sitota_Shiyach_Entity.
 * These steps are saving and updating requests, listing those awaiting boss, finance or
 * store-keeper action, recording those confirmations or a cancellation, saving returns, and
 * loading data for overdue lists and letters. Each method creates its own entity, so nothing is
 * shared between calls. The controller checks no arguments and enforces no order among the
 * confirmation steps; any sequence that applies is left to the entity and its callers. Results,
 * true/false flags and tables alike, go back unchanged.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.RegistrationEntities.AssetEntities;
namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    public class Asset_Wuset_Kiray_Sitota_Shiyach_Controller
    {
        /// <summary>
        /// The dictionary keys and value formats are whatever the entity reads. Every value is a
        /// string, so the caller must already have formatted numbers and dates.
        /// </summary>
        public bool SaveTransactionData(Dictionary<string, string> tData)
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.SaveTransactionData(tData);
        }
        public DataTable LoadTransactionInformation()
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.LoadTransactionInformation();
        }
        /// <summary>
        /// This is separate from the tId overload of LoadTransactionInformation below; it goes to
        /// the entity's return-specific query instead.
        /// </summary>
        public DataTable LoadTransactionInformationForReturn(int tId)
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.LoadTransactionInformationForReturn(tId);
        }
        /// <summary>
        /// Overload of the parameterless LoadTransactionInformation. C# overload resolution by
        /// argument count also selects the matching entity overload.
        /// </summary>
        public DataTable LoadTransactionInformation(int tId)
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.LoadTransactionInformation(tId);
        }
        public bool UpdateTransactionData(Dictionary<string, string> tData)
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.UpdateTransactionData( tData);
        }
        public DataTable LoadBossUnconfirmedTransactions()
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.LoadBossUnconfirmedTransactions();
        }
        public bool SendBossConfirmationData(Dictionary<string, string> bcData)
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.SendBossConfirmationData(bcData);
        }
        public bool SendFinanceConfirmationData(Dictionary<string, string> fData)
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.SendFinanceConfirmationData(fData);
        }
        public DataTable LoadFinanceUnconfirmedTransactions()
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.LoadFinanceUnconfirmedTransactions();
        }
        public DataTable LoadStoreKeeperUnconfirmedTransactions()
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.LoadStoreKeeperUnconfirmedTransactions();
        }
        /// <summary>
        /// Arguments keep their order: name, then tId, then the confirmation date string, which is
        /// passed on without parsing.
        /// </summary>
        public bool AssureTransaction(string name, int tId, string skConDate)
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.AssureTransaction( name,  tId,skConDate);
        }
        public DataTable LoadTransactionInformationWaiting()
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.LoadTransactionInformationWaiting();
        }
        /// <summary>
        /// Has the same shape as AssureTransaction, but is routed to the entity's cancellation
        /// method.
        /// </summary>
        public bool CancelTransactionRequest(string skName, int tId, string skCconfirmationDate)
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.CancelTransactionRequest(skName,tId, skCconfirmationDate);
        }
        public DataTable LoadBorrowedAndRentedListTransactions()
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.LoadBorrowedAndRentedListTransactions();
        }
        /// <summary>
        /// Unlike SaveHouseRetuns, the return details travel in a string dictionary rather than as
        /// typed parameters.
        /// </summary>
        public bool SaveRetuns(Dictionary<string,string> rData)
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.SaveRetuns( rData);
        }
        /// <summary>
        /// Takes each field separately; zwId, retDate, houseCode, comment and skId go to the entity
        /// in the same order as received.
        /// </summary>
        public bool SaveHouseRetuns(int zwId, string retDate, string houseCode, string comment, int skId)
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.SaveHouseRetuns(zwId,retDate,houseCode, comment, skId);
        }
        public DataTable LoadDeadLinePassedBorrowedAndRentedAssetList()
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.LoadDeadLinePassedBorrowedAndRentedAssetList();
        }
        /// <summary>
        /// Serves the permission letter; the return letter uses the similar method below with the
        /// same transaction id.
        /// </summary>
        public DataTable LoadTransactionInformationForPermissionLetter(int transactionId)
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.LoadTransactionInformationForPermissionLetter(transactionId);
        }
        public DataTable LoadTransactionInformationForReturningInformationLetter(int transactionId)
        {
            Asset_Wuset_Kiray_Sitota_Shiyach_Entity e = new Asset_Wuset_Kiray_Sitota_Shiyach_Entity();
            return e.LoadTransactionInformationForReturningInformationLetter(transactionId);
        }
        }
}
