/*
 * Gives read and write access to the metedaderia lookup table, listing rows by name and loading,
 * inserting or updating single rows.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntity
{
    public class MetedaderiaEntity
    {
        public DataTable LoadMetedaderiaData()
        {
            return DataAccess.Query("SELECT * FROM metedaderia ORDER BY name");
        }

        public DataTable LoadMetedaderiaData(int id)
        {
            return DataAccess.Query("SELECT * FROM metedaderia WHERE id = @p0", id);
        }

        public bool SaveMetedaderiaData(Dictionary<string, string> metedaderiaData)
        {
            return DataAccess.Insert("metedaderia", metedaderiaData) > 0;
        }

        public bool UpdateMetedaderiaData(Dictionary<string, string> updatedMetedaderiaData)
        {
            // Update's boolean result is passed back to the caller unchanged.
            return DataAccess.Update("metedaderia", updatedMetedaderiaData);
        }

        public bool IsGivenDataUnique(string name)
        {
            // SELECT 1 only tests for existence; the result is true when no row carries the name.
            return DataAccess.Scalar("SELECT 1 FROM metedaderia WHERE name = @p0", name) == null;
        }
    }
}
