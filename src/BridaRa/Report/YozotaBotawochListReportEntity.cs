using System;
using System.Data;

namespace BridaRa.Report
{
    public class YozotaBotawochListReportEntity
    {
        /// <summary>
        /// Holdings whose registration_date is in the range, both ends included.
        /// </summary>
        public DataTable LoadYizotaBotawochInformationListReport(DateTime startDate, DateTime endDate)
        {
            return DataAccess.Query("SELECT * FROM yizota WHERE date(registration_date) BETWEEN @p0 AND @p1 ORDER BY registration_date", startDate, endDate);
        }
    }
}
