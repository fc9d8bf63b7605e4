/*
 * Lookup list of kifya_name rows, the names the expense and kifya entities join in as
 * kifya_name_name; it offers an alphabetical list, one row by id, a save and an update.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.LookUpEntities
{
    public class KifyaNamesEntities
    {
        public DataTable LoadKifyaNames()
        {
            return DataAccess.Query("SELECT * FROM kifya_name ORDER BY name");
        }

        public DataTable LoadKifyaNamesInformation(int id)
        {
            return DataAccess.Query("SELECT * FROM kifya_name WHERE id = @p0", id);
        }

        public bool SaveKifyaNamesData(Dictionary<string, string> nameData)
        {
            return DataAccess.Insert("kifya_name", nameData) > 0;
        }

        public bool UpdateKifyaNameData(Dictionary<string, string> kfyaNames)
        {
            return DataAccess.Update("kifya_name", kfyaNames);
        }

        /// <summary>
        /// Exact-name test, with no check inside the save; a null from the SELECT 1 lookup counts
        /// as unique.
        /// </summary>
        public bool IsGivenDataUnique(string name)
        {
            return DataAccess.Scalar("SELECT 1 FROM kifya_name WHERE name = @p0", name) == null;
        }
    }
}
