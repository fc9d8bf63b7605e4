/*
 * Keeps niwaye_mebea rows: the caller's column dictionary goes straight to DataAccess for saves
 * and updates, and loads list all rows by mebea_date or one row by id.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.FinancialEntities
{
    public class NiwayeMebeaEntity
    {
        public bool SavaMebea(Dictionary<string, string> nmData)
        {
            // True when Insert returns a positive value.
            return DataAccess.Insert("niwaye_mebea", nmData) > 0;
        }

        public DataTable LoadMebeaInformation()
        {
            return DataAccess.Query("SELECT * FROM niwaye_mebea ORDER BY mebea_date");
        }

        public DataTable LoadMebeaInformation(int nmId)
        {
            return DataAccess.Query("SELECT * FROM niwaye_mebea WHERE id = @p0", nmId);
        }

        public bool UpdateMebea(Dictionary<string, string> nmData)
        {
            return DataAccess.Update("niwaye_mebea", nmData);
        }
    }
}
