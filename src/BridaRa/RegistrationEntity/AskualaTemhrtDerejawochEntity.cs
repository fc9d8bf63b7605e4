/*
 * Lists, loads by id, inserts, updates and name-checks rows of the askuala_temhrt_dereja table,
 * and every value goes in as a numbered parameter.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntity
{
    public class AskualaTemhrtDerejawochEntity
    {
        public DataTable LoadAskualaTemhrtDerejawochData()
        {
            return DataAccess.Query("SELECT * FROM askuala_temhrt_dereja ORDER BY name");
        }

        public DataTable LoadAskualaTemhertDerejawochData(int id)
        {
            return DataAccess.Query("SELECT * FROM askuala_temhrt_dereja WHERE id = @p0", id);
        }

        public bool SaveAskualTemhirtDerejawochData(Dictionary<string, string> askualaDererjawochData)
        {
            // Success means Insert returned a value above zero; the dictionary is handed to it
            // unchanged.
            return DataAccess.Insert("askuala_temhrt_dereja", askualaDererjawochData) > 0;
        }

        public bool UpdateAskualaTemhertDerejawochData(Dictionary<string, string> updateAskualaDerjawochData)
        {
            return DataAccess.Update("askuala_temhrt_dereja", updateAskualaDerjawochData);
        }

        public bool IsGivenDataUnique(string name)
        {
            // A null lookup result, meaning no row with this name, counts as unique.
            return DataAccess.Scalar("SELECT 1 FROM askuala_temhrt_dereja WHERE name = @p0", name) == null;
        }
    }
}
