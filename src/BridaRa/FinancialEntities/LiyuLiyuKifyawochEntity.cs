/*
 * Reads and writes liyu_liyu_kifya rows, each joined to kifya_name so loads carry the name as
 * kifya_name_name, and gives finance the last decision on liyu_liyu_wochi expenses. Loads share
 * the Select prefix, which ends in a space so a WHERE or ORDER BY can be appended.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.FinancialEntities
{
    public class LiyuLiyuKifyawochEntity
    {
        private const string Select = "SELECT p.*, k.name AS kifya_name_name FROM liyu_liyu_kifya p LEFT JOIN kifya_name k ON k.id = p.kifya_name_id ";

        public bool SavaKifyaData(Dictionary<string, string> kData)
        {
            // A save counts as done when DataAccess.Insert returns a positive value.
            return DataAccess.Insert("liyu_liyu_kifya", kData) > 0;
        }

        public DataTable LoadKifyaInformation()
        {
            return DataAccess.Query(Select + "ORDER BY p.kifya_date");
        }

        public DataTable LoadKifyaInformation(int kifyId)
        {
            return DataAccess.Query(Select + "WHERE p.id = @p0", kifyId);
        }

        public bool UpdateKifyaData(Dictionary<string, string> kData)
        {
            return DataAccess.Update("liyu_liyu_kifya", kData);
        }

        /// <summary>
        /// Finance assures an expense (liyu_liyu_wochi) the boss confirmed; false for one in any other state.
        /// </summary>
        public bool AssureWochiProcess(int wochiId, int userId, string fConfirmationDate)
        {
            return FinanceDecides(wochiId, userId, fConfirmationDate, "assured");
        }

        /// <summary>
        /// Finance cancels an expense the boss confirmed; false for one in any other state.
        /// </summary>
        public bool CancelWochiProcess(int wochiId, int userId, string fConfirmationDate)
        {
            return FinanceDecides(wochiId, userId, fConfirmationDate, "cancelled");
        }

        private static bool FinanceDecides(int wochiId, int userId, string date, string status)
        {
            // The status check in the WHERE clause makes the decision one-time: once a row is
            // assured or cancelled it no longer matches, and neither does a row the boss has not
            // confirmed.
            return DataAccess.Execute("UPDATE liyu_liyu_wochi SET status = @p0, finance_user_id = @p1, finance_date = @p2 WHERE id = @p3 AND status = 'boss-confirmed'",
                status, userId, date, wochiId);
        }
    }
}
