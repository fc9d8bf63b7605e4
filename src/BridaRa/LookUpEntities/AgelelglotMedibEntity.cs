/*
 * Lookup list of agelglot_medib names, listed alphabetically, loaded by id, and saved and updated
 * from column dictionaries.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.LookUpEntities
{
    public class AgelelglotMedibEntity
    {
        public DataTable LoadAgelglotMedibData()
        {
            return DataAccess.Query("SELECT * FROM agelglot_medib ORDER BY name");
        }

        public DataTable LoadAgelglotMedibData(int id)
        {
            return DataAccess.Query("SELECT * FROM agelglot_medib WHERE id = @p0", id);
        }

        public bool SaveAgelgilotMedibData(Dictionary<string, string> medibData)
        {
            return DataAccess.Insert("agelglot_medib", medibData) > 0;
        }

        public bool UpdateAgelgilotMedibData(Dictionary<string, string> medibData)
        {
            return DataAccess.Update("agelglot_medib", medibData);
        }

        /// <summary>
        /// Exact-name check for callers to run before saving, since the save never checks on its
        /// own; a null from the SELECT 1 lookup is taken as no existing row.
        /// </summary>
        public bool IsGivenDataUnique(string name)
        {
            return DataAccess.Scalar("SELECT 1 FROM agelglot_medib WHERE name = @p0", name) == null;
        }
    }
}
