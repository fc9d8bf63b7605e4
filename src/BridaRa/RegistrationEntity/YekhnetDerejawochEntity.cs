/*
 * Holds the yekhinet_dereja lookup rows and offers list, load by id, insert, update and name
 * uniqueness operations over them.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntity
{
    public class YekhnetDerejawochEntity
    {
        public DataTable LoadYekhinetDerejawochData()
        {
            return DataAccess.Query("SELECT * FROM yekhinet_dereja ORDER BY name");
        }

        public DataTable LoadYekehinetDerejawochData(int id)
        {
            return DataAccess.Query("SELECT * FROM yekhinet_dereja WHERE id = @p0", id);
        }

        public bool SaveYekhinetDerejawochData(Dictionary<string, string> yekehinetDerjawochData)
        {
            return DataAccess.Insert("yekhinet_dereja", yekehinetDerjawochData) > 0;
        }

        public bool UpdateYekhinetDerejawochData(Dictionary<string, string> updatedYekehinetDerjawochData)
        {
            // Update's result is returned as is.
            return DataAccess.Update("yekhinet_dereja", updatedYekehinetDerjawochData);
        }

        public bool IsGivenDataUnique(string name)
        {
            // Finding any row with the name makes the check false, so a duplicate name can be
            // refused before saving.
            return DataAccess.Scalar("SELECT 1 FROM yekhinet_dereja WHERE name = @p0", name) == null;
        }
    }
}
