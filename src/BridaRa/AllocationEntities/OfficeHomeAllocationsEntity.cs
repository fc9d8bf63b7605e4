using System;
using System.Collections.Generic;
using System.Data;
using BridaRa.RegistrationEntities.AssetEntities;

namespace BridaRa.AllocationEntities
{
    /// <summary>
    /// Houses given to staff (office_home_allocation), listed with the employee's name, the house's code and type.
    /// </summary>
    public class OfficeHomeAllocationsEntity
    {
        private const string Select = "SELECT o.*, a.full_name AS agelgay_name, h.code AS house_code, t.name AS house_type_name FROM office_home_allocation o "
            + "LEFT JOIN agelgay a ON a.id = o.agelgay_id LEFT JOIN house h ON h.id = o.house_id LEFT JOIN house_type t ON t.id = h.house_type_id ";

        /// <summary>
        /// Gives the house haData["house_id"] to the employee and marks it taken, in one transaction; false unless the house is
        /// free (given free, for_rent 0, and not taken).
        /// </summary>
        public bool SaveAlloacatedHouseData(Dictionary<string, string> haData)
        {
            return DataAccess.Transaction(() => DataAccess.Insert("office_home_allocation", haData) > 0 && TakeFreeHouse(haData.GetValueOrDefault("house_id")));
        }

        public DataTable LoadAllocatedouseInformation()
        {
            return DataAccess.Query(Select + "ORDER BY o.allocation_date");
        }

        public DataTable LoadAllocatedouseInformation(int id)
        {
            return DataAccess.Query(Select + "WHERE o.id = @p0", id);
        }

        /// <summary>
        /// A new haData["house_id"] must be free, as in SaveAlloacatedHouseData: it is marked taken and the old house free, in one transaction.
        /// </summary>
        public bool UpdateAlloacatedHouseData(Dictionary<string, string> haData)
        {
            return DataAccess.Transaction(() =>
            {
                object old = DataAccess.Scalar("SELECT house_id FROM office_home_allocation WHERE id = @p0", haData.GetValueOrDefault("id"));
                if (!DataAccess.Update("office_home_allocation", haData)) return false;
                return !haData.ContainsKey("house_id") || Convert.ToString(old) == haData["house_id"]
                    || TakeFreeHouse(haData["house_id"]) && Asset_Wuset_Kiray_Sitota_Shiyach_Entity.FreeHouse(old);
            });
        }

        /// <summary>
        /// Marks the house taken; false unless it is free (given free, for_rent 0, and not taken).
        /// </summary>
        private static bool TakeFreeHouse(object houseId)
        {
            return DataAccess.Execute("UPDATE house SET taken = 1 WHERE id = @p0 AND for_rent = 0 AND taken = 0", houseId);
        }
    }
}
