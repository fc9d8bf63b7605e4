/*
 * Serves qusa & quse list and transaction reports by passing a date range to
 * QusaquseListReportEntity, with an optional type, source or transaction ID. Each method creates
 * its own entity and returns the DataTable the entity produces without change. The DateTime bounds
 * are forwarded as given, so the entity decides whether the range includes its ends and how time
 * of day counts.
 */
using System;
using System.Data;
using BridaRa;
using BridaRa.Report;
namespace ZENNORIA.Report
{
    public class QusaquseListReportController
    { 
        #region Region For handling Qusaquse Report

        #region Methods for Loading available QusaquseList Information

        /// <summary>
        /// Unfiltered list report, while the methods below add a source, a type, or both to the
        /// same date range.
        /// </summary>
        public DataTable LoadQusaquseListInformationListReport(DateTime startDate, DateTime endDate)
        {


            QusaquseListReportEntity obj = new QusaquseListReportEntity();
            return obj.LoadQusaquseListInformationListReport(startDate, endDate);
        }
        public DataTable LoadQusaquseListInformationListReportWithSourceType(int sourceTypeNameId, DateTime startDate, DateTime endDate)
        {


            QusaquseListReportEntity obj = new QusaquseListReportEntity();
            return obj.LoadQusaquseListInformationListReportWithSourceType(sourceTypeNameId,startDate, endDate);
        }

        public DataTable LoadQusaquseListInformationListReportWithType(int typeId, DateTime startDate, DateTime endDate)
        {


            QusaquseListReportEntity obj = new QusaquseListReportEntity();
            return obj.LoadQusaquseListInformationListReportWithType(typeId,startDate, endDate);
        }
        /// <summary>
        /// Takes typeId before sourceNameId and passes them to the entity in that same order.
        /// </summary>
        public DataTable LoadQusaquseListInformationListReportWithSourceANdType(int typeId, int sourceNameId,DateTime startDate, DateTime endDate)
        {


            QusaquseListReportEntity obj = new QusaquseListReportEntity();
            return obj.LoadQusaquseListInformationListReportWithSourceANdType(typeId, sourceNameId, startDate, endDate);
        }

        /// <summary>
        /// Transaction report over the date range, separate from the list reports above.
        /// </summary>
        public DataTable LoadQusaquseTransactionListInformationListReport(DateTime startDate, DateTime endDate)
        {


            QusaquseListReportEntity obj = new QusaquseListReportEntity();
            return obj.LoadQusaquseTransactionListInformationListReport(startDate, endDate);
        }

        public DataTable LoadQusaquseListInformationListReportWithQUSEType(int typeId, DateTime startDate, DateTime endDate)
        {


            QusaquseListReportEntity obj = new QusaquseListReportEntity();
            return obj.LoadQusaquseListInformationListReportWithQUSEType(typeId, startDate, endDate);
        }
        public DataTable LoadQusaquseTransactionListInformationListReportWithTRANSACTIONType(int transId, DateTime startDate, DateTime endDate)
        {


            QusaquseListReportEntity obj = new QusaquseListReportEntity();
            return obj.LoadQusaquseTransactionListInformationListReportWithTRANSACTIONType(transId, startDate, endDate);
        }

        /// <summary>
        /// Forwards typeId first and transactionId second, followed by the start and end dates.
        /// </summary>
        public DataTable LoadQusaquseListInformationListReportWithTransactionQuseTypeAndTransType(int typeId, int transactionId,DateTime startDate, DateTime endDate)
        {


            QusaquseListReportEntity obj = new QusaquseListReportEntity();
            return obj.LoadQusaquseTransactionListInformationListReportWithQuseType(typeId, transactionId, startDate, endDate);
        }

 
        #endregion
        #endregion

    }
}
