/*
 * Forwards a date-ranged list report request to YozotaBotawochListReportEntity, passing startDate
 * and endDate unchanged. Nothing here checks that startDate precedes endDate.
 */
using System;
using System.Data;
using BridaRa.Report;
namespace ZENNORIA.Report
{
    public class YozotaBotawochListReportController
    {
               public DataTable LoadYizotaBotawochInformationListReport(DateTime startDate, DateTime endDate)
        {
            YozotaBotawochListReportEntity yozotaBotawochListReportEntityObject = new YozotaBotawochListReportEntity();
            return yozotaBotawochListReportEntityObject.LoadYizotaBotawochInformationListReport(startDate,endDate);
        }
    }
}
