using System.Data;

using System.Collections.Generic;
using BridaRa;
using BridaRa.RegistrationEntity;
namespace ZENNORIA.RegistrationController
{
    /// <summary>
    /// Thin pass-through to MetedaderiaEntity; each method makes its own entity and returns its
    /// result unchanged.
    /// </summary>
    public class MetedaderiaController
    {
        #region methods for loading metedaderia data
        /// <summary>
        /// This method is used to load all the existing metedaderia
        /// </summary>
        /// <returns></returns>
        public DataTable  LoadMetedaderiaData()
        {
            MetedaderiaEntity obj =
                new MetedaderiaEntity();
            return obj.LoadMetedaderiaData();
        }

        #endregion

        #region methods for saving metedaderia data
        /// <summary>
        /// This method is used to save the given metedaderiaData
        /// </summary>
        /// <param name="metedaderiaData"></param>
        /// <returns></returns>
        public bool SaveMetedaderiaData(Dictionary<string,string> metedaderiaData)
        {
            MetedaderiaEntity obj =
                new  MetedaderiaEntity();
            return obj.SaveMetedaderiaData(metedaderiaData); 
        }
        #endregion

        #region methods for updating metedaderia data
        /// <summary>
        /// This method is used to update the given metedaderia Data
        /// </summary>
        /// <param name="updatedMetedaderiaData"></param>
        /// <returns></returns>
        public bool UpdateMetedaderiaData(Dictionary<string,string> updatedMetedaderiaData)
        {
            MetedaderiaEntity obj =
                new MetedaderiaEntity();
            return obj.UpdateMetedaderiaData(updatedMetedaderiaData);

        }
        #endregion

        #region Load meteDaderia data with given id
        /// <summary>
        /// Overload of LoadMetedaderiaData that narrows the load to one id.
        /// </summary>
        public DataTable LoadMetedaderiaData(int id)
        {
            MetedaderiaEntity obj =
                new MetedaderiaEntity();
            return obj.LoadMetedaderiaData(id);
        }
        #endregion

        #region method for checking the given meteDaderia name is unique to the system
        /// <summary>
        /// This method is used to check the given metedaderia name is unique or not
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IsGivenDataUnique(string name)
        {
            MetedaderiaEntity obj =
                new MetedaderiaEntity();
            return obj.IsGivenDataUnique(name);
        }
        #endregion
    }
}
