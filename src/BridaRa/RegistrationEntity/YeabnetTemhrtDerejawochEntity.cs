/*
 * Reads and writes the yeabnet_temhrt_dereja lookup table: rows sorted by name, single rows by id,
 * inserts, updates and a unique-name test.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntity
{
    public class YeabnetTemhrtDerejawochEntity
    {
        public DataTable LoadAbnetTemhrtDerejawochData()
        {
            return DataAccess.Query("SELECT * FROM yeabnet_temhrt_dereja ORDER BY name");
        }

        public DataTable LoadYeAbnetTemhertDerejawochData(int id)
        {
            return DataAccess.Query("SELECT * FROM yeabnet_temhrt_dereja WHERE id = @p0", id);
        }

        public bool SaveAbnetTemhirtDerejawochData(Dictionary<string, string> abnetDerejawochData)
        {
            // The dictionary goes to Insert as given; success is a result above zero.
            return DataAccess.Insert("yeabnet_temhrt_dereja", abnetDerejawochData) > 0;
        }

        public bool UpdateAbnetTemhirtDerejawochData(Dictionary<string, string> updatedAbnetDerejawochData)
        {
            return DataAccess.Update("yeabnet_temhrt_dereja", updatedAbnetDerejawochData);
        }

        public bool IsGivenDataUnique(string name)
        {
            // Unique means the lookup found no row with this exact name, the edited row included.
            return DataAccess.Scalar("SELECT 1 FROM yeabnet_temhrt_dereja WHERE name = @p0", name) == null;
        }
    }
}
