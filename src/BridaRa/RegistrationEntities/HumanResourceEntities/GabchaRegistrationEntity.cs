using System;
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntities.HumanResourceEntities
{
    /// <summary>
    /// Marriages: mushiraw is the groom, mushirit the bride; their witnesses are gabcha_miskir rows.
    /// </summary>
    public class GabchaRegistrationEntity
    {
        private const string WithWitnesses = "SELECT g.*, m.id AS gabcha_miskir_id, m.name AS gabcha_miskir_name, m.address AS gabcha_miskir_address "
            + "FROM gabcha g LEFT JOIN gabcha_miskir m ON m.gabcha_id = g.id WHERE g.id = @p0 ";

        /// <summary>
        /// Saves the marriage as 'requested', awaiting the boss.
        /// </summary>
        public Boolean SaveGabchaBasicData(Dictionary<String, String> basicData)
        {
            return DataAccess.Insert("gabcha", new Dictionary<string, string>(basicData) { ["status"] = "requested" }) > 0;
        }

        /// <summary>
        /// The couples still awaiting the boss, to whom witnesses and pictures are added.
        /// </summary>
        public DataTable LoadMushirochInfoForMiskirochAndPoto()
        {
            return DataAccess.Query("SELECT id, mushiraw_name, mushirit_name, marriage_date FROM gabcha WHERE status = 'requested' ORDER BY id");
        }

        public DataTable LoadGabchaInformationForEachListBx()
        {
            return DataAccess.Query("SELECT * FROM gabcha ORDER BY marriage_date, id");
        }

        public bool SaveGabchaMiskirochData(Dictionary<String, String> miskroch)
        {
            return DataAccess.Insert("gabcha_miskir", miskroch) > 0;
        }

        public Boolean SaveGabchaPhotoWithDescription(int gabchaId, Byte[] imgFileMushiraw, Byte[] imgFileMushirit, string description)
        {
            return DataAccess.Execute("UPDATE gabcha SET mushiraw_picture = @p1, mushirit_picture = @p2, description = @p3 WHERE id = @p0",
                gabchaId, imgFileMushiraw, imgFileMushirit, description);
        }

        public DataTable LoadGabchaInformation(int gabchaId)
        {
            return DataAccess.Query("SELECT * FROM gabcha WHERE id = @p0", gabchaId);
        }

        public bool UpdateGabchaBasicInformation(Dictionary<String, String> basicData)
        {
            return DataAccess.Update("gabcha", basicData);
        }

        public bool UpdateGabchaPhotoInformation(int gabchaId, Byte[] imgFileMushiraw, Byte[] imgFileMushirit, string discription)
        {
            return SaveGabchaPhotoWithDescription(gabchaId, imgFileMushiraw, imgFileMushirit, discription);
        }

        public bool UpdateGabchaMisikrochInformation(Dictionary<String, String> miskrochData)
        {
            return DataAccess.Update("gabcha_miskir", miskrochData);
        }

        /// <summary>
        /// The marriage, one row per witness (with gabcha_miskir_id, _name, _address).
        /// </summary>
        public DataTable LoadGabchaInformationForUpdate(int gabchaId)
        {
            return DataAccess.Query(WithWitnesses, gabchaId);
        }

        public DataTable LoadGabchaInformationFForBoss()
        {
            return DataAccess.Query("SELECT * FROM gabcha WHERE status = 'requested' ORDER BY id");
        }

        /// <summary>
        /// The boss's decision on a 'requested' marriage: confirmationType 'confirmed' or 'rejected'.
        /// </summary>
        public bool SendBossConfirmationData(int gabchaId, string bossName, string confirmationType, string confirmationDate)
        {
            return RequestSteps.BossDecides("gabcha", new Dictionary<string, string>
                { ["id"] = gabchaId.ToString(), ["decision"] = confirmationType, ["boss_name"] = bossName, ["boss_date"] = confirmationDate });
        }

        /// <summary>
        /// A boss-confirmed marriage's certificate data, one row per witness; none for any other.
        /// </summary>
        public DataTable LoadGabchaInformationForReportBinding(int gabchaInformationId)
        {
            return DataAccess.Query(WithWitnesses + "AND g.status = 'boss-confirmed'", gabchaInformationId);
        }

        /// <summary>
        /// Marriages whose groom's name holds mushirawN and whose bride's name holds MushiritN.
        /// </summary>
        public DataTable SearchByBoth(string mushirawN, string MushiritN)
        {
            return DataAccess.Query("SELECT * FROM gabcha WHERE mushiraw_name LIKE '%' || @p0 || '%' AND mushirit_name LIKE '%' || @p1 || '%' "
                + "ORDER BY mushiraw_name", mushirawN, MushiritN);
        }

        public DataTable SearchByMusheraw(string mushirawN)
        {
            return SearchByBoth(mushirawN, "");
        }

        public DataTable SearchByMushirit(string MushiritN)
        {
            return SearchByBoth("", MushiritN);
        }
    }
}
