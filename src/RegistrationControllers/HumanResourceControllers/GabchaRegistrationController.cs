/*
 * Forwards registration operations for gabcha records to GabchaRegistrationEntity, creating a new
 * entity instance per call and returning its result unchanged. A record is built up in pieces:
 * basic data, miskiroch data, and two photos with a description are saved by separate calls, and
 * each piece has a matching update. Loads serve list boxes, update forms, boss review and report
 * binding. Three searches filter by mushiraw name, mushirit name or both. The controller checks
 * nothing itself and imposes no order between the calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BridaRa.RegistrationEntities.HumanResourceEntities;

namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
    public class GabchaRegistrationController
    {
        /// <summary>
        /// Basic data goes in as a string dictionary whose keys the entity defines; the bool is the
        /// entity's result.
        /// </summary>
        public Boolean SaveGabchaBasicData(Dictionary<String, String> basicData)
        {
            GabchaRegistrationEntity gabchaRegistrationEntity = new GabchaRegistrationEntity();
            return gabchaRegistrationEntity.SaveGabchaBasicData(basicData);
        }

        public DataTable LoadMushirochInfoForMiskirochAndPoto()
        {
            GabchaRegistrationEntity gabchaRegistrationEntity = new GabchaRegistrationEntity();
            return gabchaRegistrationEntity.LoadMushirochInfoForMiskirochAndPoto();

        }

        public DataTable LoadGabchaInformationForEachListBx()
        {
            GabchaRegistrationEntity gabchaRegistrationEntity = new GabchaRegistrationEntity();
            return gabchaRegistrationEntity.LoadGabchaInformationForEachListBx();
        }

        public bool SaveGabchaMiskirochData(Dictionary<String, String> miskroch)
        {
            GabchaRegistrationEntity gabchaRegistrationEntity = new GabchaRegistrationEntity();
            return gabchaRegistrationEntity.SaveGabchaMiskirochData(miskroch);
        }
        /// <summary>
        /// Takes the mushiraw image before the mushirit image, with the description last. Passing
        /// the two byte arrays in the wrong order swaps them with no error raised here.
        /// </summary>
        public Boolean SaveGabchaPhotoWithDescription(int gabchaId, Byte[] imgFileMushiraw, Byte[] imgFileMushirit, string description)
        {
            GabchaRegistrationEntity gabchaRegistrationEntity = new GabchaRegistrationEntity();
            return gabchaRegistrationEntity.SaveGabchaPhotoWithDescription(gabchaId, imgFileMushiraw, imgFileMushirit, description);
        }
        /// <summary>
        /// LoadGabchaInformation and LoadGabchaInformationForUpdate both take the gabcha id but
        /// reach separate entity methods.
        /// </summary>
        public DataTable LoadGabchaInformation(int gabchaId)
        {
            GabchaRegistrationEntity gabchaRegistrationEntity = new GabchaRegistrationEntity();
            return gabchaRegistrationEntity.LoadGabchaInformation(gabchaId);
        }
        public bool UpdateGabchaBasicInformation(Dictionary<String, String> basicData)
        {
            GabchaRegistrationEntity gabchaRegistrationEntity = new GabchaRegistrationEntity();
            return gabchaRegistrationEntity.UpdateGabchaBasicInformation(basicData);

        }

        /// <summary>
        /// Unlike the save method, the description comes after both images here as well, so the
        /// argument order matches the save method's order.
        /// </summary>
        public bool UpdateGabchaPhotoInformation(int gabchaId, Byte[] imgFileMushiraw, Byte[] imgFileMushirit, string discription)
        {
            GabchaRegistrationEntity gabchaRegistrationEntity = new GabchaRegistrationEntity();
            return gabchaRegistrationEntity.UpdateGabchaPhotoInformation(gabchaId, imgFileMushiraw, imgFileMushirit, discription);
        }
        public bool UpdateGabchaMisikrochInformation(Dictionary<String, String> miskrochData)
        {
            GabchaRegistrationEntity gabchaRegistrationEntity = new GabchaRegistrationEntity();
            return gabchaRegistrationEntity.UpdateGabchaMisikrochInformation(miskrochData);
        }
        public DataTable LoadGabchaInformationForUpdate(int gabchaId)
        {
            GabchaRegistrationEntity gabchaRegistrationEntity = new GabchaRegistrationEntity();
            return gabchaRegistrationEntity.LoadGabchaInformationForUpdate(gabchaId);
        }
        /// <summary>
        /// Parameterless list for boss review; the decision goes back through
        /// SendBossConfirmationData.
        /// </summary>
        public DataTable LoadGabchaInformationFForBoss()
        {
            GabchaRegistrationEntity gabchaRegistrationEntity = new GabchaRegistrationEntity();
            return gabchaRegistrationEntity.LoadGabchaInformationFForBoss();
        }
        /// <summary>
        /// The confirmation type and date are free strings passed unchanged; the values they may
        /// take are set by the entity.
        /// </summary>
        public bool SendBossConfirmationData(int gabchaId, string bossName, string confirmationType, string confirmationDate)
        {
            GabchaRegistrationEntity gabchaRegistrationEntity = new GabchaRegistrationEntity();
            return gabchaRegistrationEntity.SendBossConfirmationData(gabchaId, bossName, confirmationType, confirmationDate);
           
        }
        /// <summary>
        /// Keyed by a gabcha information id rather than taking a list.
        /// </summary>
        public DataTable LoadGabchaInformationForReportBinding(int gabchaInformationId)
        {
            GabchaRegistrationEntity gabchaRegistrationEntity = new GabchaRegistrationEntity();
            return gabchaRegistrationEntity.LoadGabchaInformationForReportBinding(gabchaInformationId);
        }
        /// <summary>
        /// SearchByBoth needs both names; the two single-name searches after it let a caller search
        /// when only one name is known.
        /// </summary>
        public DataTable SearchByBoth(string mushirawN, string MushiritN)
        {
            GabchaRegistrationEntity gabchaRegistrationEntity = new GabchaRegistrationEntity();
            return gabchaRegistrationEntity.SearchByBoth(mushirawN, MushiritN);
        }
        public DataTable  SearchByMusheraw(string mushirawN)
        {
            GabchaRegistrationEntity gabchaRegistrationEntity = new GabchaRegistrationEntity();
            return gabchaRegistrationEntity.SearchByMusheraw(mushirawN);
        }
        public DataTable SearchByMushirit(string MushiritN)
        {
            GabchaRegistrationEntity gabchaRegistrationEntity = new GabchaRegistrationEntity();
            return gabchaRegistrationEntity.SearchByMushirit(MushiritN);
        }
    }
}
