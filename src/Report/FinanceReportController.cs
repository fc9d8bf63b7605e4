/*
 * Forwards date-bounded finance report queries to FinanceReportEntities, one new instance per
 * call, with overloads that add a type id or a reason id as an extra argument.
 */
using System;
using System.Data;
using BridaRa.Report;

namespace ZENNORIA.Report
{
    public class FinanceReportController
    {
        /// <summary>
        /// Both dates go to the entity as given; whether the range is inclusive, and what happens
        /// when startDate is after endDate, is decided there.
        /// </summary>
        public DataTable LoaGebiListReport(DateTime startDate,DateTime endDate)
        {
            FinanceReportEntities FinanceReportEntity = new FinanceReportEntities();
            return FinanceReportEntity.LoaGebiListReport( startDate, endDate);

        }

        public DataTable LoaGebiListReport(int typeId,DateTime startDate, DateTime endDate)
        {
                 FinanceReportEntities FinanceReportEntity = new FinanceReportEntities();
                return FinanceReportEntity.LoaGebiListReport(typeId,startDate, endDate);        
        }

        public DataTable LoadWochiListReport(DateTime startDate, DateTime endDate)
        {
                 FinanceReportEntities FinanceReportEntity = new FinanceReportEntities();
                return FinanceReportEntity.LoadWochiListReport( startDate, endDate);        
        }

        /// <summary>
        /// Adds reasonId in front of the dates, in the same way that typeId is added to
        /// LoaGebiListReport.
        /// </summary>
        public DataTable LoadWochiListReport(int reasonId, DateTime startDate, DateTime endDate)
        {
            FinanceReportEntities FinanceReportEntity = new FinanceReportEntities();
            return FinanceReportEntity.LoadWochiListReport(reasonId, startDate, endDate);        
        }

    }
}
