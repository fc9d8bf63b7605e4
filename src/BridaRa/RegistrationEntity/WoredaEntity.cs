/*
 * Handles woreda rows, each listed together with its zone's name, and filters or checks them
 * within one zone.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntity
{
    public class WoredaEntity
    {
        /// <summary>
        /// The LEFT JOIN keeps woredas whose zone_id finds no zone, with zone_name null; the
        /// trailing space lets each method append its WHERE or ORDER BY directly.
        /// </summary>
        private const string Select = "SELECT w.*, z.name AS zone_name FROM woreda w LEFT JOIN zone z ON z.id = w.zone_id ";

        public bool SaveWoreda(Dictionary<string, string> woredaData)
        {
            return DataAccess.Insert("woreda", woredaData) > 0;
        }

        public DataTable LoadWoreda()
        {
            return DataAccess.Query(Select + "ORDER BY w.name");
        }

        public DataTable LoadWoreda(int id)
        {
            return DataAccess.Query(Select + "WHERE w.id = @p0", id);
        }

        public bool UpdateWoredaData(Dictionary<string, string> updatedWoredaData)
        {
            return DataAccess.Update("woreda", updatedWoredaData);
        }

        public DataTable loadWoredaZoneData(int zoneId)
        {
            // Only the woredas of that zone, sorted by name; a zone without woredas gives no rows.
            return DataAccess.Query(Select + "WHERE w.zone_id = @p0 ORDER BY w.name", zoneId);
        }

        /// <summary>
        /// True when no woreda of that zone (its id, as text) has that name.
        /// </summary>
        public bool IsGivenDataUnique(string name, string zone)
        {
            // The zone arrives as text and is compared with zone_id, so the same name may exist in
            // another zone.
            return DataAccess.Scalar("SELECT 1 FROM woreda WHERE name = @p0 AND zone_id = @p1", name, zone) == null;
        }
    }
}
