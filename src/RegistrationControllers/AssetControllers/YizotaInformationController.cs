/*
 * Forwards yizota records to YizotaInformationEntity for saving, updating, and loading either all
 * records or one by ID. Each method creates its own entity, passes its argument unchanged and
 * returns the entity's bool or DataTable. As a result calls share no state and can come in any
 * order.
 */
using System.Linq;
using System.Data;
using System.Transactions;
using System.Security.Cryptography;
using System.Collections.Generic;
using BridaRa;
using BridaRa.RegistrationEntities;
using BridaRa.RegistrationEntities.AssetEntities;

namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    public class YizotaInformationController
    {
        #region method for Inserting the Yizota Information Information to the database (UI -> Add)
        /// <summary>
        /// Thif method is used to Insert just the yizota information
        /// </summary>
        /// <param name="yData"></param>
        /// <returns></returns>
        public bool SaveYizotaData(Dictionary<string, string> yData)
        {
            YizotaInformationEntity obj = new YizotaInformationEntity();
            return obj.SaveYizotaData(yData);
        }
        #endregion


        #region method for loading yizota Information from Database
        /// <summary>
        /// this method is used loaf yizota  information
        /// </summary>
        /// <returns></returns>
        public DataTable LoadYizotaInformation()
        {
            YizotaInformationEntity obj = new YizotaInformationEntity();
            return obj.LoadYizotaInformation();
        }

        /// <summary>
        /// Overload keyed by yizotaId, while the parameterless one above returns every record the
        /// entity gives back.
        /// </summary>
        public DataTable LoadYizotaInformation(int yizotaId)
        {
            YizotaInformationEntity obj =
                new YizotaInformationEntity();
            return obj.LoadYizotaInformation(yizotaId);
        }

        #endregion
        #region method for updating the yizota information
        /// <summary>
        /// The record to change is known only from the dictionary's contents, since no ID parameter
        /// is passed.
        /// </summary>
        public bool UpdateYizotaData(Dictionary<string, string> YizotaData)
        {
            YizotaInformationEntity obj =
                new YizotaInformationEntity();
            return obj.UpdateYizotaData(YizotaData);
        }
        #endregion

    }
}
