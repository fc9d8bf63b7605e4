/*
 * Forwards region save, load, update and uniqueness checks to RegionEntity, building a new entity
 * for each call and returning its result unchanged.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.RegistrationEntity;

namespace ZENNORIA.Registration
{
    public class RegionController
    {
        public bool SaveRegion(Dictionary<string, string> regionData)
        {
            RegionEntity rEntitiy = new RegionEntity();
            return rEntitiy.SaveRegion(regionData);
        }

        /// <summary>
        /// The public names loadRegonDdata and loadRegionData are spelled differently, so they are
        /// not overloads of each other, although both forward to the entity's LoadRegionData
        /// overloads.
        /// </summary>
        public DataTable loadRegonDdata()
        {
            RegionEntity rEntitiy = new RegionEntity();
            return rEntitiy.LoadRegionData();
        }

        public DataTable loadRegionData(int id)
        {
            RegionEntity rEntitiy = new RegionEntity();
            return rEntitiy.LoadRegionData(id);
        }

        public bool UpdateRegionData(Dictionary<string, string> regionData)
        {
            RegionEntity rEntitiy = new RegionEntity();
            return rEntitiy.UpdateRegionData(regionData);
        }

        /// <summary>
        /// Unlike the single-name uniqueness checks elsewhere, this one sends both name and code to
        /// the entity.
        /// </summary>
        public bool IsGivenRegionUnique(string name,string code)
        {
            RegionEntity rEntitiy = new RegionEntity();
            return rEntitiy.IsGivenRegionUnique(name,code);
        }
    }
}
