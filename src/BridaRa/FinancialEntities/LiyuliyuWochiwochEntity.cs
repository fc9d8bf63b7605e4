/*
 * Expense rows in liyu_liyu_wochi pass through states kept in status. They are saved as
 * 'requested', decided by the boss through RequestSteps.BossDecides, then settled by finance in
 * LiyuLiyuKifyawochEntity, which only acts on 'boss-confirmed' rows. The boss and finance lists
 * are status filters built by InState on the shared Select, which adds kifya_name_name by a left
 * join.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.FinancialEntities
{
    public class LiyuliyuWochiwochEntity
    {
        private const string Select = "SELECT w.*, k.name AS kifya_name_name FROM liyu_liyu_wochi w LEFT JOIN kifya_name k ON k.id = w.kifya_name_id ";

        /// <summary>
        /// Saves the expense as 'requested', awaiting the boss.
        /// </summary>
        public bool SaveLiyuLiyuWochi(Dictionary<string, string> lwData)
        {
            // Copying leaves the caller's dictionary unchanged and overwrites any status it
            // carried, so every new expense starts in the boss's list.
            Dictionary<string, string> row = new Dictionary<string, string>(lwData);
            row["status"] = "requested";
            return DataAccess.Insert("liyu_liyu_wochi", row) > 0;
        }

        public DataTable LoadLiyuLiyuWochiInformation()
        {
            return DataAccess.Query(Select + "ORDER BY w.wochi_date");
        }

        public DataTable LoadLiyuLiyuWochiInformation(int lwId)
        {
            return DataAccess.Query(Select + "WHERE w.id = @p0", lwId);
        }

        public bool UpdateLiyuLiyu(Dictionary<string, string> lwData)
        {
            return DataAccess.Update("liyu_liyu_wochi", lwData);
        }

        public DataTable LoadWOchiInformationForBoss()
        {
            return InState("requested");
        }

        public DataTable LoadWOchiInformationForBoss(int wochiId)
        {
            return InState("requested", wochiId);
        }

        /// <summary>
        /// The boss decides a 'requested' row: see RequestSteps.BossDecides.
        /// </summary>
        public bool SendBossWochiConfirmationData(Dictionary<string, string> bossData)
        {
            return RequestSteps.BossDecides("liyu_liyu_wochi", bossData);
        }

        public DataTable LoadBossUnConfirmedWochiInformationForBoss()
        {
            return LoadWOchiInformationForBoss();
        }

        public DataTable LoadBossConfirmedWochiInformationForBoss()
        {
            // These are the rows finance still has to assure or cancel.
            return InState("boss-confirmed");
        }

        public DataTable LoadBossCOnfirmedWochiInformationForBoss(int wochiId)
        {
            return InState("boss-confirmed", wochiId);
        }

        /// <summary>
        /// The letter uses the plain by-id load, so it returns the row whatever its status.
        /// </summary>
        public DataTable LoadWithdrawalInformationForLetter(int withdrawalId)
        {
            return LoadLiyuLiyuWochiInformation(withdrawalId);
        }

        private static DataTable InState(string status)
        {
            return DataAccess.Query(Select + "WHERE w.status = @p0 ORDER BY w.wochi_date", status);
        }

        private static DataTable InState(string status, int wochiId)
        {
            // Filtering by id and status together yields an empty table once the row has moved to
            // another state.
            return DataAccess.Query(Select + "WHERE w.status = @p0 AND w.id = @p1", status, wochiId);
        }
    }
}
