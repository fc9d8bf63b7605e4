/*
 * Stores yizota rows from column dictionaries and reads them back, either all sorted by name or
 * one by id; a save succeeds when Insert returns a positive value.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntities.AssetEntities
{
    public class YizotaInformationEntity
    {
        public bool SaveYizotaData(Dictionary<string, string> yData)
        {
            return DataAccess.Insert("yizota", yData) > 0;
        }

        public DataTable LoadYizotaInformation()
        {
            return DataAccess.Query("SELECT * FROM yizota ORDER BY name");
        }

        public DataTable LoadYizotaInformation(int yizotaId)
        {
            return DataAccess.Query("SELECT * FROM yizota WHERE id = @p0", yizotaId);
        }

        public bool UpdateYizotaData(Dictionary<string, string> YizotaData)
        {
            return DataAccess.Update("yizota", YizotaData);
        }
    }
}
