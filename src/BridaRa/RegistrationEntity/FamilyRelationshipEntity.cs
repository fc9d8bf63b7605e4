/*
 * Keeps the family_relationship lookup table: a list sorted by name, one row by id, insert, update
 * and a name uniqueness check.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntity
{
    public class FamilyRelationshipEntity
    {
        public DataTable LoadFamilyRelationshipData()
        {
            return DataAccess.Query("SELECT * FROM family_relationship ORDER BY name");
        }

        public DataTable LoadFamilyRelationshipData(int id)
        {
            return DataAccess.Query("SELECT * FROM family_relationship WHERE id = @p0", id);
        }

        public bool SaveRelationship(Dictionary<string, string> familyRelationshipData)
        {
            return DataAccess.Insert("family_relationship", familyRelationshipData) > 0;
        }

        public bool UpdateRelationship(Dictionary<string, string> updatedFamilyRelationshipData)
        {
            // The whole dictionary goes to Update, so it must carry whatever DataAccess.Update
            // uses to pick the row.
            return DataAccess.Update("family_relationship", updatedFamilyRelationshipData);
        }

        public bool IsGivenDataUnique(string name)
        {
            // The name comparison is exact, so entries that differ only in spacing pass as unique.
            return DataAccess.Scalar("SELECT 1 FROM family_relationship WHERE name = @p0", name) == null;
        }
    }
}
