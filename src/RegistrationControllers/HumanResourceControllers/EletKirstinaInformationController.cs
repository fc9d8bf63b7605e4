/*
 * Moves person records between callers and EletKirstinaInformationEntity. It saves and updates
 * records with image bytes, loads them for lists, for approval and for certificate binding,
 * records an approval and searches by name. Each method builds a new entity, forwards its
 * arguments in order and returns the entity's result, so nothing is kept between calls.
 */
using System.Linq;
using System.Transactions;
using System.Data;
using System.Security.Cryptography;
using System.Collections.Generic;
using BridaRa;
using BridaRa.RegistrationEntities.HumanResourceEntities;
namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
    public class EletKirstinaInformationController
    {
        #region method for Inserting the person Information to the database (UI -> Add)
        /// <summary>
        /// Thif method is used to Insert just the person information
        /// </summary>
        /// <param name="kData"></param>
        /// <param name="imgFile"></param>
        /// <returns></returns>
        public bool SaveKirstinaData(Dictionary<string, string> kData, byte[] imgFile)
        {
            // Text fields and image bytes travel as separate arguments, so the image is never
            // placed in the dictionary.
            EletKirstinaInformationEntity obj = new EletKirstinaInformationEntity();
            return obj.SaveKirstinaData(kData, imgFile);
        }
        #endregion

        #region method for loading person Information from Database
        /// <summary>
        /// this method is used loaf person  information
        /// </summary>
        /// <returns></returns>
        public DataTable LoadKirstnaInformation()
        {
            EletKirstinaInformationEntity obj = new EletKirstinaInformationEntity();
            return obj.LoadKirstnaInformation();
        }
        /// <summary>
        /// Forwards kId to the one-argument overload of the entity's LoadKirstnaInformation.
        /// </summary>
        public DataTable LoadKirstinaInfomation(int kId)
        {
            EletKirstinaInformationEntity obj =
                new EletKirstinaInformationEntity();
            return obj.LoadKirstnaInformation(kId);
        }

        public bool UpdateEletKirstina(Dictionary<string, string> data, byte[] imgFile)
        {
            EletKirstinaInformationEntity obj =
                new EletKirstinaInformationEntity();
            return obj.UpdateEletKirstina(data, imgFile);
        }

        public DataTable LoadKirstnaInformationFForBoss()
        {
            EletKirstinaInformationEntity obj =
                new EletKirstinaInformationEntity();
            return obj.LoadKirstnaInformationFForBoss();
        }
        /// <summary>
        /// The user ID and the date arrive as strings and go to the entity unparsed, so their
        /// format is the entity's concern. The bool the entity returns is passed back unchanged.
        /// </summary>
        public bool SendBossConfirmationData(int kirstinaId,
          string UserId,
            string confirmationType,
           string date)
        {
            EletKirstinaInformationEntity obj =
                new EletKirstinaInformationEntity();
            return obj.LoadKirstnaInformationFForBoss(kirstinaId, UserId,
                confirmationType, date);
        }
        public DataTable LoadKirstnaInformationForCertificateDataBinding(int kId)
        {
            EletKirstinaInformationEntity obj =
                 new EletKirstinaInformationEntity();
            return obj.LoadKirstnaInformationForCertificateDataBinding(kId);
        }

        /// <summary>
        /// The name is forwarded as given, and the entity decides how names are matched.
        /// </summary>
        public DataTable SearchKirstinaIformation(string name)
        {
            EletKirstinaInformationEntity obj =
                new EletKirstinaInformationEntity();
            return obj.SearchKirstinaIformation(name);
        }
        #endregion

    }
}
