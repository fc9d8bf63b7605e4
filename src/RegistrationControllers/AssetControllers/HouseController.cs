/*
 * Passes house record work to HouseEntity. That work is saving and updating, listing houses by
 * rent state, checking whether a code is already taken, and setting rent status. Each call makes a
 * new entity and hands back its result, so the controller keeps nothing between calls.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.RegistrationEntities.AssetEntities;
namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    public class HouseController
    {
        public bool SaveHouseData(Dictionary<string, string> houseData)
        {
            HouseEntity houseEntityObject = new HouseEntity();
            return houseEntityObject.SaveHouseData(houseData);
        }
        public bool UpdateHouseData(Dictionary<string, string> updateHouseData)
        {
            HouseEntity houseEntityObject = new HouseEntity();
            return houseEntityObject.UpdateHouseData(updateHouseData);
        }
        public DataTable LoadHousData()
        {
            HouseEntity houseEntityObject = new HouseEntity();
            return houseEntityObject.LoadHousData();
        }
        /// <summary>
        /// Overload of LoadHousData with a different spelling; this id form forwards to the
        /// entity's LoadHousData(id).
        /// </summary>
        public DataTable LoadHouseData(int id)
        {
            HouseEntity houseEntityObject = new HouseEntity();
            return houseEntityObject.LoadHousData(id);
        }
        /// <summary>
        /// The existence check is made on the pair of house type and code, and both are handed to
        /// the entity.
        /// </summary>
        public bool IsHouseCodeExist(int HouseType,string uniqueCode)
        {
            HouseEntity houseEntityObject = new HouseEntity();
            return houseEntityObject.IsHouseCodeExist(HouseType, uniqueCode);
            
        }
        public DataTable LoadUnRentedHouseInformation()
        {
            HouseEntity houseEntityObject = new HouseEntity();
            return houseEntityObject.LoadUnRentedHouseInformation();
        }
        public DataTable LoadFreeRentHouseInformation()
        {
            HouseEntity houseEntityObject = new HouseEntity();
            return houseEntityObject.LoadFreeRentHouseInformation();
        }
        public DataTable LoadRentHouseInformationToImprove()
        {
            HouseEntity houseEntityObject = new HouseEntity();
            return houseEntityObject.LoadRentHouseInformationToImprove();
        }
        /// <summary>
        /// Returns nothing, so a caller cannot tell from here whether the status change took
        /// effect.
        /// </summary>
        public void SetRentHousStatus(string housCode)
        {
            HouseEntity houseEntityObject = new HouseEntity();
             houseEntityObject.SetRentHousStatus(housCode);
        }
        /// <summary>
        /// Unlike IsHouseCodeExist, this adds the house id as the first argument, ahead of type and
        /// code.
        /// </summary>
        public bool IsHouseCodeExistForUpdate(int houseId, int houseType, string uniquCode)
        {
            HouseEntity houseEntityObject = new HouseEntity();
            return houseEntityObject.IsHouseCodeExistForUpdate(houseId, houseType, uniquCode);
        }
    }
}
