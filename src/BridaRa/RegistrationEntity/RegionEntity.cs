/*
 * Keeps the region table, the top of the region, zone and woreda chain that the zone and woreda
 * queries join up to.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntity
{
    public class RegionEntity
    {
        public bool SaveRegion(Dictionary<string, string> regionData)
        {
            return DataAccess.Insert("region", regionData) > 0;
        }

        public DataTable LoadRegionData()
        {
            return DataAccess.Query("SELECT * FROM region ORDER BY name");
        }

        public DataTable LoadRegionData(int id)
        {
            return DataAccess.Query("SELECT * FROM region WHERE id = @p0", id);
        }

        public bool UpdateRegionData(Dictionary<string, string> regionData)
        {
            // The whole dictionary is passed on to Update unchanged.
            return DataAccess.Update("region", regionData);
        }

        /// <summary>
        /// True when no region has that name or that code.
        /// </summary>
        public bool IsGivenRegionUnique(string name, string code)
        {
            // Either match is enough to refuse: a new name with a code already in use still
            // returns false.
            return DataAccess.Scalar("SELECT 1 FROM region WHERE name = @p0 OR code = @p1", name, code) == null;
        }
    }
}
