/*
 * Forwards house type lookup operations to HouseTypeEntity: list load, save, update, load by id
 * and a name uniqueness check, each on a new entity instance.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.RegistrationEntity;

namespace ZENNORIA.RegistrationController
{
    public class HouseTypeController
    {
        public DataTable LoadHouseTypeData()
        {
            HouseTypeEntity HouseTypeEntitiy = new HouseTypeEntity();
            return HouseTypeEntitiy.LoadHouseTypeData();
        }

        /// <summary>
        /// The dictionary goes to the entity unchanged; no key or uniqueness check happens here, so
        /// callers run IsGivenDataUnique first if they need one.
        /// </summary>
        public bool SaveHouseTypeData(Dictionary<string,string> houseTypesData)
        {
            HouseTypeEntity HouseTypeEntitiy = new HouseTypeEntity();
            return HouseTypeEntitiy.SaveHouseTypeData(houseTypesData);
        }

        public bool UpdateHouseTypeData(Dictionary<string,string> updatedHouseTypeData) 
        {
            HouseTypeEntity HouseTypeEntitiy = new HouseTypeEntity();
            return HouseTypeEntitiy.UpdateHouseTypeData(updatedHouseTypeData);
        }

        /// <summary>
        /// Passing id is what selects the single-record overload.
        /// </summary>
        public DataTable LoadHouseTypeData(int id)
        {
            HouseTypeEntity HouseTypeEntitiy = new HouseTypeEntity();
            return HouseTypeEntitiy.LoadHouseTypeData(id);
        }

        public bool IsGivenDataUnique(string name)
        {
            HouseTypeEntity HouseTypeEntitiy = new HouseTypeEntity();
            return HouseTypeEntitiy.IsGivenDataUnique(name);
        }
    }
}
