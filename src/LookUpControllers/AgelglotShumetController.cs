/*
 * Forwards Agelglot Shumet lookup operations to AgelglotShumetEntity, one fresh entity per call.
 * The operations are a list load, a single-record load, a name uniqueness check, save and update.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.LookUpEntities;

namespace ZENNORIA.LookUpControllers
{
    public class AgelglotShumetController
    {
        public DataTable LoadAgelglotShumetData()
        {
            AgelglotShumetEntity SiraMrmrEntity = new AgelglotShumetEntity();
            return SiraMrmrEntity.LoadAgelglotShumetData();
        }

        /// <summary>
        /// Checks the name only, and runs on its own entity instance, so the controller keeps no
        /// link between this check and a later save.
        /// </summary>
        public bool IsGivenDataUnique(string name)
        {
            AgelglotShumetEntity SiraMrmrEntity = new AgelglotShumetEntity();
            return SiraMrmrEntity.IsGivenDataUnique(  name);
        }

        public bool SaveAgelgilotShumetData(Dictionary<string, string> shumetData)
        {
            AgelglotShumetEntity SiraMrmrEntity = new AgelglotShumetEntity();
            return SiraMrmrEntity.SaveAgelgilotShumetData(shumetData);
        }

        public bool UpdateAgelgilotShumetData(Dictionary<string, string> shumetData)
        {
            AgelglotShumetEntity SiraMrmrEntity = new AgelglotShumetEntity();
            return SiraMrmrEntity.UpdateAgelgilotShumetData(shumetData);
        }

        /// <summary>
        /// This overload shares its name with the list load, so passing shumetId is what selects
        /// the single-record query.
        /// </summary>
        public DataTable LoadAgelglotShumetData(int shumetId)
        {
            AgelglotShumetEntity SiraMrmrEntity = new AgelglotShumetEntity();
            return SiraMrmrEntity.LoadAgelglotShumetData(shumetId);
        }
    }
}
