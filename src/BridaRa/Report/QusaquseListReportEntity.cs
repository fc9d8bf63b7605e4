/*
 * Builds the material and material-transaction reports as DataTables ordered by date, each from
 * one DataAccess.Query call. Each narrower public method forwards, directly or through another
 * overload, to one of the two four-argument queries, passing 0 for any filter it does not take.
 */
using System;
using System.Data;

namespace BridaRa.Report
{
    /// <summary>
    /// Materials registered (registration_date) and material transactions requested (request_date) in the range, both ends
    /// included. An id of 0 stands for every type, source or kind.
    /// </summary>
    public class QusaquseListReportEntity
    {
        public DataTable LoadQusaquseListInformationListReport(DateTime startDate, DateTime endDate)
        {
            return LoadQusaquseListInformationListReportWithSourceANdType(0, 0, startDate, endDate);
        }

        /// <summary>
        /// The id is passed as the source filter and 0 as the type, so rows of every type from that
        /// source are kept.
        /// </summary>
        public DataTable LoadQusaquseListInformationListReportWithSourceType(int sourceTypeNameId, DateTime startDate, DateTime endDate)
        {
            return LoadQusaquseListInformationListReportWithSourceANdType(0, sourceTypeNameId, startDate, endDate);
        }

        public DataTable LoadQusaquseListInformationListReportWithType(int typeId, DateTime startDate, DateTime endDate)
        {
            return LoadQusaquseListInformationListReportWithSourceANdType(typeId, 0, startDate, endDate);
        }

        /// <summary>
        /// typeId filters quse_type_name_id, sourceNameId source_type.
        /// </summary>
        public DataTable LoadQusaquseListInformationListReportWithSourceANdType(int typeId, int sourceNameId, DateTime startDate, DateTime endDate)
        {
            // Parameters bind by position: @p0 start, @p1 end, @p2 typeId, @p3 sourceNameId. Each
            // "(@pN = 0 OR …)" test drops its filter when the id is 0; typeId 0 with sourceNameId
            // 5 keeps only source_type 5 rows, of every type. date() compares the day alone, so a
            // row stamped late on endDate is still kept.
            return DataAccess.Query("SELECT q.*, t.name AS quse_type_name_name FROM qusaquse q LEFT JOIN quse_type_name t ON t.id = q.quse_type_name_id"
                + " WHERE date(q.registration_date) BETWEEN @p0 AND @p1 AND (@p2 = 0 OR q.quse_type_name_id = @p2) AND (@p3 = 0 OR q.source_type = @p3)"
                + " ORDER BY q.registration_date", startDate, endDate, typeId, sourceNameId);
        }

        /// <summary>
        /// The material's type is its asset type (quse_type_name_id): as LoadQusaquseListInformationListReportWithType.
        /// </summary>
        public DataTable LoadQusaquseListInformationListReportWithQUSEType(int typeId, DateTime startDate, DateTime endDate)
        {
            return LoadQusaquseListInformationListReportWithType(typeId, startDate, endDate);
        }

        public DataTable LoadQusaquseTransactionListInformationListReport(DateTime startDate, DateTime endDate)
        {
            return LoadQusaquseTransactionListInformationListReportWithQuseType(0, 0, startDate, endDate);
        }

        /// <summary>
        /// transId filters the transaction kind; 0 is passed for the material type, so every type
        /// is kept.
        /// </summary>
        public DataTable LoadQusaquseTransactionListInformationListReportWithTRANSACTIONType(int transId, DateTime startDate, DateTime endDate)
        {
            return LoadQusaquseTransactionListInformationListReportWithQuseType(0, transId, startDate, endDate);
        }

        /// <summary>
        /// Transactions of materials of that type (quse_type_name_id) and of that kind (1 lend, 2 rent, 3 give, 4 sell).
        /// </summary>
        public DataTable LoadQusaquseTransactionListInformationListReportWithQuseType(int typeId, int transactionId, DateTime startDate, DateTime endDate)
        {
            // The inner JOIN drops any transaction whose qusaquse_id matches no material. The type
            // filter tests the material's quse_type_name_id, and @p3 tests tr.kind.
            return DataAccess.Query("SELECT tr.*, q.name AS qusaquse_name, q.code AS qusaquse_code, q.quse_type_name_id FROM asset_transaction tr"
                + " JOIN qusaquse q ON q.id = tr.qusaquse_id WHERE date(tr.request_date) BETWEEN @p0 AND @p1 AND (@p2 = 0 OR q.quse_type_name_id = @p2)"
                + " AND (@p3 = 0 OR tr.kind = @p3) ORDER BY tr.request_date", startDate, endDate, typeId, transactionId);
        }
    }
}
