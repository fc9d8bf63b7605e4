/*
 * Baptism records in elet_kirstina are saved as 'requested', decided by the boss through
 * RequestSteps.BossDecides, and printed as a certificate only once 'boss-confirmed'. The picture
 * is written by SetPicture after the row itself, inside the same transaction call, for both saves
 * and updates.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntities.HumanResourceEntities
{
    public class EletKirstinaInformationEntity
    {
        /// <summary>
        /// Saves the baptism as 'requested', awaiting the boss.
        /// </summary>
        public bool SaveKirstinaData(Dictionary<string, string> kData, byte[] imgFile)
        {
            // The copy leaves the caller's dictionary alone and overwrites any status it held.
            Dictionary<string, string> row = new Dictionary<string, string>(kData) { ["status"] = "requested" };
            // The value Insert returns is used as the new row's id for the picture update.
            return DataAccess.Transaction(() => SetPicture(DataAccess.Insert("elet_kirstina", row), imgFile));
        }

        public DataTable LoadKirstnaInformation()
        {
            return DataAccess.Query("SELECT * FROM elet_kirstina ORDER BY full_name");
        }

        public DataTable LoadKirstnaInformation(int kId)
        {
            return DataAccess.Query("SELECT * FROM elet_kirstina WHERE id = @p0", kId);
        }

        /// <summary>
        /// A null picture keeps the one saved.
        /// </summary>
        public bool UpdateEletKirstina(Dictionary<string, string> data, byte[] imgFile)
        {
            // data["id"] must be present; && skips the picture when the row update fails.
            return DataAccess.Transaction(() => DataAccess.Update("elet_kirstina", data) && SetPicture(data["id"], imgFile));
        }

        public DataTable LoadKirstnaInformationFForBoss()
        {
            return DataAccess.Query("SELECT * FROM elet_kirstina WHERE status = 'requested' ORDER BY id");
        }

        /// <summary>
        /// The boss's decision on a 'requested' baptism: confirmationType 'confirmed' or 'rejected'; UserId goes in boss_name.
        /// </summary>
        public bool LoadKirstnaInformationFForBoss(int kirstinaId, string UserId, string confirmationType, string date)
        {
            // Builds the keys BossDecides reads: id, decision, boss_name and boss_date.
            return RequestSteps.BossDecides("elet_kirstina", new Dictionary<string, string>
                { ["id"] = kirstinaId.ToString(), ["decision"] = confirmationType, ["boss_name"] = UserId, ["boss_date"] = date });
        }

        /// <summary>
        /// Only a boss-confirmed baptism has certificate data.
        /// </summary>
        public DataTable LoadKirstnaInformationForCertificateDataBinding(int kId)
        {
            return DataAccess.Query("SELECT * FROM elet_kirstina WHERE id = @p0 AND status = 'boss-confirmed'", kId);
        }

        public DataTable SearchKirstinaIformation(string name)
        {
            // Substring match: the name is wrapped in % wildcards, so an empty name lists every
            // row that has a full_name.
            return DataAccess.Query("SELECT * FROM elet_kirstina WHERE full_name LIKE '%' || @p0 || '%' ORDER BY full_name", name);
        }

        private static bool SetPicture(object id, byte[] imgFile)
        {
            // COALESCE keeps the stored picture when imgFile is null, so a save without a picture
            // leaves the column as the insert left it.
            return DataAccess.Execute("UPDATE elet_kirstina SET picture = COALESCE(@p0, picture) WHERE id = @p1", imgFile, id);
        }
    }
}
