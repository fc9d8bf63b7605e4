/*
 * Lookup list of agelglot_shumet names: an alphabetical list, one row by id, and saves and updates
 * taken from column dictionaries.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.LookUpEntities
{
    public class AgelglotShumetEntity
    {
        public DataTable LoadAgelglotShumetData()
        {
            return DataAccess.Query("SELECT * FROM agelglot_shumet ORDER BY name");
        }

        public DataTable LoadAgelglotShumetData(int id)
        {
            return DataAccess.Query("SELECT * FROM agelglot_shumet WHERE id = @p0", id);
        }

        public bool SaveAgelgilotShumetData(Dictionary<string, string> shumetData)
        {
            return DataAccess.Insert("agelglot_shumet", shumetData) > 0;
        }

        public bool UpdateAgelgilotShumetData(Dictionary<string, string> shumetData)
        {
            return DataAccess.Update("agelglot_shumet", shumetData);
        }

        /// <summary>
        /// Callers check this before saving, because SaveAgelgilotShumetData does no check of its
        /// own; a null from the SELECT 1 lookup means the name is free.
        /// </summary>
        public bool IsGivenDataUnique(string name)
        {
            return DataAccess.Scalar("SELECT 1 FROM agelglot_shumet WHERE name = @p0", name) == null;
        }
    }
}
