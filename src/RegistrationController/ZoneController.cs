using System.Collections.Generic;
using System.Data;
using BridaRa;
using BridaRa.RegistrationEntity;
namespace ZENNORIA.RegistrationCOntroller
{
    /// <summary>
    /// Thin pass-through to ZoneEntity; a new entity per call, result returned unchanged.
    /// </summary>
    public class ZoneController
    {
        #region method for loading Zone data
        /// <summary>
        /// This method is used to load the given zone Data
        /// </summary>
        /// <returns></returns>
        public DataTable loadZoneDdata()
        {
            ZoneEntity obj =
                new ZoneEntity();
            return obj.LoadZoneData();
        }
        /// <summary>
        /// Overload keyed by zone id; the parameterless one loads all zones.
        /// </summary>
        public DataTable loadZoneDdata(int id)
        {
            ZoneEntity obj =
                new ZoneEntity();
            return obj.LoadZoneData(id);
        }
           
      
        #endregion

        #region method for savig Zone Data
        /// <summary>
        /// This method is used to save the given zone data
        /// </summary>
        /// <param name="zoneData"></param>
        /// <returns></returns>
        public bool SaveZone(Dictionary<string,string> zoneData)
        {
            ZoneEntity obj =
                new ZoneEntity();
            return obj.SaveZoneData(zoneData);
        }
        #endregion

        #region method for updating the zone data
        /// <summary>
        /// This method is used to update the zone data
        /// </summary>
        /// <param name="updatedZoneData"></param>
        /// <returns></returns>
        public bool UpdateZoneData(Dictionary<string,string> updatedZoneData)
        {
            ZoneEntity obj =
                new ZoneEntity();
            return obj.UpdateZoneData(updatedZoneData);
        }
        #endregion

        #region method for loading Zone Data Related with given Region
        /// <summary>
        /// This method is used to load the zone data related with given region id
        /// </summary>
        /// <param name="regionId"></param>
        /// <returns></returns>
        public DataTable loadZoneRegionData(int regionId)
        {
            ZoneEntity obj =
               new ZoneEntity();
            return obj.loadZoneRegionData(regionId);
        }
        #endregion

        #region methods for ensuring the givden zone name,code and regin name is unique in the system
        /// <summary>
        /// This method is used to ensure the givden zone name,code and regin name is unique in the system
        /// </summary>
        /// <param name="name"></param>
        /// <param name="code"></param>
        /// <param name="region"></param>
        /// <returns></returns>
        public bool IsGivenDataUnique(string name, string code, int region)
        {
            ZoneEntity obj =
                new ZoneEntity();
            return obj.IsGivenDataUnique(name, code, region);
        }
        #endregion
    }
}
