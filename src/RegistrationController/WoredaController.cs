using System.Data;
using System.Collections.Generic;
using BridaRa;
using BridaRa.RegistrationEntity;
namespace ZENNORIA.RegistrationController
{
    /// <summary>
    /// Thin pass-through to WoredaEntity; a new entity is made per call and its result is returned
    /// unchanged.
    /// </summary>
    public class WoredaController
    {
        #region method for saving the Given woreda data
        /// <summary>
        /// This method is used to save the given woreda data
        /// </summary>
        /// <param name="woredaData"></param>
        /// <returns></returns>
        public bool SaveWoredaData(Dictionary<string,string> woredaData)
        {
            WoredaEntity obj=
                new WoredaEntity();
            return obj.SaveWoreda(woredaData);
        }
        #endregion

        #region method for loading all the existing woreda data
        /// <summary>
        /// This method is used to get all the existing eworeda data
        /// </summary>
        /// <returns></returns>
        public DataTable loadWoredaData()
        {
            WoredaEntity obj=
                new WoredaEntity();
            return obj.LoadWoreda();
        }
        /// <summary>
        /// Overload of loadWoredaData keyed by id; the name differs from the parameterless one by
        /// one letter.
        /// </summary>
        public DataTable  loadWoredaDdata(int id)
        {
            WoredaEntity obj =
                new WoredaEntity();
            return obj.LoadWoreda(id);
            
        }
        #endregion

        #region Methods for updating the Woreda Data
        /// <summary>
        /// This method is used to update the given woreda Data
        /// </summary>
        /// <param name="updatedWoredaData"></param>
        /// <returns></returns>
        public bool UpdateWorerdaData(Dictionary<string,string> updatedWoredaData)
        {
            WoredaEntity obj =
                new WoredaEntity();
            return obj.UpdateWoredaData(updatedWoredaData);

        }
        #endregion

        #region Method for loading zone Data
        /// <summary>
        /// This method is used to load the given woreda zoeda data
        /// </summary>
        /// <param name="zoneId"></param>
        /// <returns></returns>
        public DataTable loadWoredaZoneData(int zoneId)
        {
            WoredaEntity obj =
                 new WoredaEntity();
            return obj.loadWoredaZoneData(zoneId);
        }
        #endregion

        #region Isuniue Gvien woreda data
        /// <summary>
        /// The zone is passed as a string here, while ZoneController.IsGivenDataUnique takes the
        /// region as an int.
        /// </summary>
        public bool IsGivenDataUnique(string name,string zone)
        {
            WoredaEntity obj =
                new WoredaEntity();
            return obj.IsGivenDataUnique(name, zone);
        }
        #endregion
    }
}
