/*
 * Stores the house_type names that houses and the house reports join to, with list, load, insert,
 * update and uniqueness operations.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntity
{
    public class HouseTypeEntity
    {
        public DataTable LoadHouseTypeData()
        {
            return DataAccess.Query("SELECT * FROM house_type ORDER BY name");
        }

        public DataTable LoadHouseTypeData(int id)
        {
            return DataAccess.Query("SELECT * FROM house_type WHERE id = @p0", id);
        }

        public bool SaveHouseTypeData(Dictionary<string, string> houseTypesData)
        {
            // Reports success only when Insert's result exceeds zero.
            return DataAccess.Insert("house_type", houseTypesData) > 0;
        }

        public bool UpdateHouseTypeData(Dictionary<string, string> updatedHouseTypeData)
        {
            return DataAccess.Update("house_type", updatedHouseTypeData);
        }

        public bool IsGivenDataUnique(string name)
        {
            // Returns false as soon as any house_type row shares the name, whichever row is being
            // edited.
            return DataAccess.Scalar("SELECT 1 FROM house_type WHERE name = @p0", name) == null;
        }
    }
}
