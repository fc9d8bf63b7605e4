/*
 * Returns allocation report tables from AllocationReportEntity, creating a new entity per call.
 * Each date-range list comes in two overloads: one covers the whole range, and one adds an int
 * filter ahead of the dates. The caller picks the overload according to whether a filter was
 * chosen.
 */
using System;
using System.Data;
using BridaRa.Report;

namespace ZENNORIA.Report
{
    public class AllocationListReportController
    {
        public DataTable LoadAllocationList(DateTime startDate, DateTime endDate)
        {
            AllocationReportEntity allocationReportEntity = new AllocationReportEntity();
            return allocationReportEntity.LoadAllocationList(startDate, endDate);
        }
        /// <summary>
        /// Despite its name, medibName is an int passed through as the filter value.
        /// </summary>
        public DataTable LoadAllocationList(int medibName, DateTime startDate, DateTime endDate)
        {
            AllocationReportEntity allocationReportEntity = new AllocationReportEntity();
            return allocationReportEntity.LoadAllocationList(medibName, startDate, endDate);
        }
        /// <summary>
        /// Keyed by medibId alone, with no date range.
        /// </summary>
        public DataTable YetemedebubachewAgelglotoch(int medibId)
        {
            AllocationReportEntity allocationReportEntity = new AllocationReportEntity();
            return allocationReportEntity.YetemedebubachewAgelglotoch(medibId);
        }


        public DataTable LoadHouseAllocationList(DateTime startDate, DateTime endDate)
        {
            AllocationReportEntity allocationReportEntity = new AllocationReportEntity();
            return allocationReportEntity.LoadHouseAllocationList(startDate, endDate);
        }
        public DataTable LoadHouseAllocationList(int type, DateTime startDate, DateTime endDate)
        {
            AllocationReportEntity allocationReportEntity = new AllocationReportEntity();
            return allocationReportEntity.LoadHouseAllocationList(type, startDate, endDate);
        }
    }
}
