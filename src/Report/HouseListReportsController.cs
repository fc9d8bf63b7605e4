/*
 * Returns house list report tables from HouseListReportsEntity for a start and end date, creating
 * a new entity on each call and adding no checks of its own. The general house list has an
 * overload with a typeId filter placed before the dates. The rented, unrented and all-rent-type
 * lists each have one date-only method. How the range bounds are compared is left to the entity.
 */
using System;
using BridaRa.Report;
using System.Data;
namespace ZENNORIA.Report
{
  public   class HouseListReportsController
    {
        public DataTable LoadHouseInformationListReport( DateTime startDate, DateTime endDate)
        {
            HouseListReportsEntity houseInformationListReportsEntity = new HouseListReportsEntity();
            return houseInformationListReportsEntity.LoadHouseInformationListReport( startDate, endDate);
        }
        /// <summary>
        /// Covers the same date range as the overload above, narrowed by typeId.
        /// </summary>
        public DataTable LoadHouseInformationListReport(int typeId, DateTime startDate, DateTime endDate)
        {
            HouseListReportsEntity houseInformationListReportsEntity = new HouseListReportsEntity();
            return houseInformationListReportsEntity.LoadHouseInformationListReport(typeId, startDate, endDate);
        }


        /// <summary>
        /// The rented, unrented and all-rent-type lists take the same dates and differ only in the
        /// entity method called.
        /// </summary>
        public DataTable LoadRentedHouseInformationListReport(DateTime startDate, DateTime endDate)
        {
            HouseListReportsEntity houseInformationListReportsEntity = new HouseListReportsEntity();
            return houseInformationListReportsEntity.LoadRentedHouseInformationListReport(startDate, endDate);
        }
        public DataTable LoadUnRentedHouseInformationListReport(DateTime startDate, DateTime endDate)
        {
            HouseListReportsEntity houseInformationListReportsEntity = new HouseListReportsEntity();
            return houseInformationListReportsEntity.LoadUnRentedHouseInformationListReport(startDate, endDate);
        }
        public DataTable LoadAllRentTypeHouseInformationListReport(DateTime startDate, DateTime endDate)
        {
            HouseListReportsEntity houseInformationListReportsEntity = new HouseListReportsEntity();
            return houseInformationListReportsEntity.LoadAllRentTypeHouseInformationListReport(startDate, endDate);
        }
    }
}
