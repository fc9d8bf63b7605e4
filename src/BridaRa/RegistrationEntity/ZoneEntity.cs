/*
 * Handles zones, each read with its region's name, listed per region and checked for unique names
 * and codes inside a region.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntity
{
    public class ZoneEntity
    {
        /// <summary>
        /// The LEFT JOIN keeps a zone whose region_id finds no region, giving region_name null; the
        /// trailing space lets clauses be appended.
        /// </summary>
        private const string Select = "SELECT z.*, r.name AS region_name FROM zone z LEFT JOIN region r ON r.id = z.region_id ";

        public DataTable LoadZoneData()
        {
            return DataAccess.Query(Select + "ORDER BY z.name");
        }

        public DataTable LoadZoneData(int id)
        {
            return DataAccess.Query(Select + "WHERE z.id = @p0", id);
        }

        public bool SaveZoneData(Dictionary<string, string> zoneData)
        {
            return DataAccess.Insert("zone", zoneData) > 0;
        }

        public bool UpdateZoneData(Dictionary<string, string> updatedZoneData)
        {
            return DataAccess.Update("zone", updatedZoneData);
        }

        public DataTable loadZoneRegionData(int regionId)
        {
            return DataAccess.Query(Select + "WHERE z.region_id = @p0 ORDER BY z.name", regionId);
        }

        /// <summary>
        /// True when no zone of that region has that name or that code.
        /// </summary>
        public bool IsGivenDataUnique(string name, string code, int region)
        {
            // Scoped to one region: a name used in another region still passes, but within the
            // region a clash on name or code fails; the arguments fill @p0, @p1 and @p2 in order.
            return DataAccess.Scalar("SELECT 1 FROM zone WHERE region_id = @p2 AND (name = @p0 OR code = @p1)", name, code, region) == null;
        }
    }
}
