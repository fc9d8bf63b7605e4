using System;
using System.Data;

namespace BridaRa.Report
{
    public class FinanceReportEntities
    {
        public DataTable LoaGebiListReport(DateTime startDate, DateTime endDate)
        {
            return LoaGebiListReport(0, startDate, endDate);
        }

        /// <summary>
        /// Payments received whose kifya_date is in the range (both ends), of that payment name; 0 for every name.
        /// </summary>
        public DataTable LoaGebiListReport(int typeId, DateTime startDate, DateTime endDate)
        {
            return DataAccess.Query("SELECT p.*, k.name AS kifya_name_name FROM liyu_liyu_kifya p LEFT JOIN kifya_name k ON k.id = p.kifya_name_id"
                + " WHERE date(p.kifya_date) BETWEEN @p0 AND @p1 AND (@p2 = 0 OR p.kifya_name_id = @p2) ORDER BY p.kifya_date", startDate, endDate, typeId);
        }

        public DataTable LoadWochiListReport(DateTime startDate, DateTime endDate)
        {
            return LoadWochiListReport(0, startDate, endDate);
        }

        /// <summary>
        /// Expenses finance assured whose wochi_date is in the range (both ends), of that reason (kifya_name_id); 0 for every reason.
        /// </summary>
        public DataTable LoadWochiListReport(int reasonId, DateTime startDate, DateTime endDate)
        {
            return DataAccess.Query("SELECT w.*, k.name AS kifya_name_name FROM liyu_liyu_wochi w LEFT JOIN kifya_name k ON k.id = w.kifya_name_id"
                + " WHERE w.status = 'assured' AND date(w.wochi_date) BETWEEN @p0 AND @p1 AND (@p2 = 0 OR w.kifya_name_id = @p2) ORDER BY w.wochi_date",
                startDate, endDate, reasonId);
        }
    }
}
