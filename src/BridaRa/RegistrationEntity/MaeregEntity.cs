/*
 * Manages the maereg lookup table through DataAccess with the same list, load, save, update and
 * unique-name operations as the other lookup entities.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntity
{
    public class MaeregEntity
    {
        public DataTable LoadMaeregData()
        {
            return DataAccess.Query("SELECT * FROM maereg ORDER BY name");
        }

        public DataTable LoadMaeregData(int id)
        {
            return DataAccess.Query("SELECT * FROM maereg WHERE id = @p0", id);
        }

        public bool SaveMaeregData(Dictionary<string, string> mearegData)
        {
            return DataAccess.Insert("maereg", mearegData) > 0;
        }

        public bool UpdateMaeregData(Dictionary<string, string> updatedMaeregData)
        {
            return DataAccess.Update("maereg", updatedMaeregData);
        }

        public bool IsGivenDataUnique(string name)
        {
            // Checks the name across the whole table; a row found means the name is taken and the
            // result is false.
            return DataAccess.Scalar("SELECT 1 FROM maereg WHERE name = @p0", name) == null;
        }
    }
}
