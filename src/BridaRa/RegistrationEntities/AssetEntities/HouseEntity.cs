using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntities.AssetEntities
{
    public class HouseEntity
    {
        private const string Select = "SELECT h.*, t.name AS house_type_name FROM house h LEFT JOIN house_type t ON t.id = h.house_type_id ";

        public bool SaveHouseData(Dictionary<string, string> houseData)
        {
            return DataAccess.Insert("house", houseData) > 0;
        }

        public bool UpdateHouseData(Dictionary<string, string> updateHouseData)
        {
            return DataAccess.Update("house", updateHouseData);
        }

        public DataTable LoadHousData()
        {
            return DataAccess.Query(Select + "ORDER BY h.code");
        }

        public DataTable LoadHousData(int id)
        {
            return DataAccess.Query(Select + "WHERE h.id = @p0", id);
        }

        public bool IsHouseCodeExist(int HouseType, string uniqueCode)
        {
            return IsHouseCodeExistForUpdate(0, HouseType, uniqueCode);
        }

        /// <summary>
        /// True when a house other than houseId, of that type, has that code.
        /// </summary>
        public bool IsHouseCodeExistForUpdate(int houseId, int houseType, string uniquCode)
        {
            return DataAccess.Scalar("SELECT 1 FROM house WHERE house_type_id = @p0 AND code = @p1 AND id <> @p2", houseType, uniquCode, houseId) != null;
        }

        /// <summary>
        /// Houses let for rent (for_rent 1) that are not taken.
        /// </summary>
        public DataTable LoadUnRentedHouseInformation()
        {
            return DataAccess.Query(Select + "WHERE h.for_rent = 1 AND h.taken = 0 ORDER BY h.code");
        }

        /// <summary>
        /// Houses given free (for_rent 0) that are not taken.
        /// </summary>
        public DataTable LoadFreeRentHouseInformation()
        {
            return DataAccess.Query(Select + "WHERE h.for_rent = 0 AND h.taken = 0 ORDER BY h.code");
        }

        /// <summary>
        /// Houses let for rent, one row per price row of theirs (asset_price_id, estimated and improved price).
        /// </summary>
        public DataTable LoadRentHouseInformationToImprove()
        {
            return DataAccess.Query("SELECT h.*, t.name AS house_type_name, p.id AS asset_price_id, p.estimated_price, p.estimated_date, p.improved_price, p.improved_date"
                + " FROM house h LEFT JOIN house_type t ON t.id = h.house_type_id JOIN asset_price p ON p.house_id = h.id WHERE h.for_rent = 1 ORDER BY h.code");
        }

        /// <summary>
        /// Marks the house with that code taken.
        /// </summary>
        public void SetRentHousStatus(string housCode)
        {
            DataAccess.Execute("UPDATE house SET taken = 1 WHERE code = @p0", housCode);
        }
    }
}
