/*
 * Builds every house list through Houses, which filters registration_date by range and type and
 * then splices in each report's extra rent condition.
 */
using System;
using System.Data;

namespace BridaRa.Report
{
    /// <summary>
    /// Houses whose registration_date is in the range, both ends included.
    /// </summary>
    public class HouseListReportsEntity
    {
        public DataTable LoadHouseInformationListReport(DateTime startDate, DateTime endDate)
        {
            return LoadHouseInformationListReport(0, startDate, endDate);
        }

        /// <summary>
        /// Of that house type; 0 for every type.
        /// </summary>
        public DataTable LoadHouseInformationListReport(int typeId, DateTime startDate, DateTime endDate)
        {
            return Houses("", typeId, startDate, endDate);
        }

        public DataTable LoadRentedHouseInformationListReport(DateTime startDate, DateTime endDate)
        {
            // Rented means offered for rent and taken; the unrented and all-rent lists differ only
            // in the taken test.
            return Houses("AND h.for_rent = 1 AND h.taken = 1 ", 0, startDate, endDate);
        }

        public DataTable LoadUnRentedHouseInformationListReport(DateTime startDate, DateTime endDate)
        {
            return Houses("AND h.for_rent = 1 AND h.taken = 0 ", 0, startDate, endDate);
        }

        public DataTable LoadAllRentTypeHouseInformationListReport(DateTime startDate, DateTime endDate)
        {
            return Houses("AND h.for_rent = 1 ", 0, startDate, endDate);
        }

        /// <summary>
        /// condition must start with AND and end with a space, since it sits between the type test
        /// and ORDER BY; an empty string adds nothing.
        /// </summary>
        private static DataTable Houses(string condition, int typeId, DateTime startDate, DateTime endDate)
        {
            // With typeId 0 the @p2 = 0 test passes for every house; with 2 only houses of type 2
            // remain.
            return DataAccess.Query("SELECT h.*, t.name AS house_type_name FROM house h LEFT JOIN house_type t ON t.id = h.house_type_id"
                + " WHERE date(h.registration_date) BETWEEN @p0 AND @p1 AND (@p2 = 0 OR h.house_type_id = @p2) " + condition + "ORDER BY h.registration_date",
                startDate, endDate, typeId);
        }
    }
}
