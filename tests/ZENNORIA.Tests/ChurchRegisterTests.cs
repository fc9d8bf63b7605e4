/*
 * Tests baptism records, marriage records with witnesses and photos, and parish council members
 * with phones, addresses and family, each on a fresh database. Baptism and marriage records must
 * get a boss confirmation before their certificate or report data loads, and the boss may decide
 * only once. Member address updates either replace the phone rows or add to them, depending on the
 * method called. The tests check this through the phone list they read back.
 */
using System.Data;
using System.Linq;
using Xunit;
using ZENNORIA.RegistrationController;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.Tests
{
    public class ChurchRegisterTests : Database
    {
        private readonly EletKirstinaInformationController k = new EletKirstinaInformationController();
        private readonly GabchaRegistrationController g = new GabchaRegistrationController();
        private readonly SebekaGubaeAbalInformationController a = new SebekaGubaeAbalInformationController();

        /// <summary>
        /// Builds a one-column phone table in the shape the member methods accept for phone lists.
        /// </summary>
        private static DataTable Phones(params string[] n)
        {
            DataTable t = new DataTable();
            t.Columns.Add("phone");
            foreach (string p in n) t.Rows.Add(p);
            return t;
        }

        /// <summary>
        /// Gathers one column's values in row order so whole lists compare in one assert.
        /// </summary>
        private static object[] Column(DataTable table, string column) => table.Rows.Cast<DataRow>().Select(r => r[column]).ToArray();

        /// <summary>
        /// The save result is ignored here; later loads show whether the marriage was stored.
        /// </summary>
        private void Marry(string groom, string bride) => g.SaveGabchaBasicData(Row("mushiraw_name", groom, "mushirit_name", bride));

        [Fact]
        public void BaptismIsRegisteredConfirmedAndFound()
        {
            // The first record has a picture and the second has none (null).
            Assert.True(k.SaveKirstinaData(Row("full_name", "Abebe Kebede"), new byte[] { 1 }));
            Assert.True(k.SaveKirstinaData(Row("full_name", "Hanna Girma"), null));
            Assert.Equal(2, k.LoadKirstnaInformationFForBoss().Rows.Count);
            // Record 1 is confirmed by boss "7" with a date. These values come back as boss_name
            // and boss_date in the certificate row.
            Assert.True(k.SendBossConfirmationData(1, "7", "confirmed", "2024-01-12"));
            // An update after confirmation with a null picture keeps the stored picture, as the
            // check on picture below shows.
            Assert.True(k.UpdateEletKirstina(Row("id", "1", "priest_name", "Aba Yohannes"), null));
            DataRow c = k.LoadKirstnaInformationForCertificateDataBinding(1).Rows[0];
            Assert.Equal(new object[] { "Abebe Kebede", "Aba Yohannes", "7", "2024-01-12" }, new[] { c["full_name"], c["priest_name"], c["boss_name"], c["boss_date"] });
            Assert.Equal(new byte[] { 1 }, c["picture"]);
            // Search matches part of a name, so "Gir" finds only the second record.
            Assert.Equal(new object[] { "Hanna Girma" }, Column(k.SearchKirstinaIformation("Gir"), "full_name"));
        }

        [Fact]
        public void MarriageIsRegisteredWithWitnessesConfirmedAndFoundByEitherParty()
        {
            Marry("Abebe Kebede", "Almaz Tesfaye");
            Marry("Tesfaye Girma", "Hanna Abebe");
            // Both couples are listed for adding witnesses and photos.
            Assert.Equal(2, g.LoadMushirochInfoForMiskirochAndPoto().Rows.Count);
            Assert.True(g.SaveGabchaMiskirochData(Row("gabcha_id", "1", "name", "Kassa")));
            Assert.True(g.SaveGabchaMiskirochData(Row("gabcha_id", "1", "name", "Tigist")));
            // The second byte array is the one read back as mushirit_picture.
            Assert.True(g.SaveGabchaPhotoWithDescription(1, new byte[] { 1 }, new byte[] { 2 }, "wedding"));
            Assert.True(g.SendBossConfirmationData(1, "Gebre", "confirmed", "2024-05-03"));
            DataTable report = g.LoadGabchaInformationForReportBinding(1);
            // The report has one row per witness, in the order saved, and each row repeats the
            // couple's fields.
            Assert.Equal(new object[] { "Kassa", "Tigist" }, Column(report, "gabcha_miskir_name"));
            Assert.Equal(new object[] { "Abebe Kebede", "Almaz Tesfaye", new byte[] { 2 } }, new[] { report.Rows[0]["mushiraw_name"], report.Rows[0]["mushirit_name"], report.Rows[0]["mushirit_picture"] });
            // Single-side searches look only at the groom or only at the bride. SearchByBoth needs
            // each name on its own side, so no couple matches "Abebe" on both sides.
            Assert.Equal(new object[] { "Abebe Kebede" }, Column(g.SearchByMusheraw("Abebe"), "mushiraw_name"));
            Assert.Equal(new object[] { "Hanna Abebe" }, Column(g.SearchByMushirit("Abebe"), "mushirit_name"));
            Assert.Equal(new object[] { "Tesfaye Girma" }, Column(g.SearchByBoth("Tesfaye", "Abebe"), "mushiraw_name"));
            Assert.Empty(g.SearchByBoth("Abebe", "Abebe").Rows);
        }

        [Fact]
        public void OnlyBossConfirmedRecordsGiveCertificateDataAndTheBossDecidesOnce()
        {
            k.SaveKirstinaData(Row("full_name", "Abebe"), null);
            Marry("Abebe", "Almaz");
            // A decision other than confirmed or rejected is refused and leaves the record
            // unconfirmed.
            Assert.False(k.SendBossConfirmationData(1, "7", "maybe", "2024-01-12"));
            Assert.Empty(k.LoadKirstnaInformationForCertificateDataBinding(1).Rows);
            Assert.True(k.SendBossConfirmationData(1, "7", "rejected", "2024-01-12"));
            // After a rejection a later confirmation is refused, and the certificate data stays
            // empty.
            Assert.False(k.SendBossConfirmationData(1, "7", "confirmed", "2024-01-13"));
            Assert.Empty(k.LoadKirstnaInformationForCertificateDataBinding(1).Rows);
            // A rejected marriage likewise gives no report rows.
            Assert.True(g.SendBossConfirmationData(1, "Gebre", "rejected", "2024-05-03"));
            Assert.Empty(g.LoadGabchaInformationForReportBinding(1).Rows);
        }

        [Fact]
        public void ParishCouncilMemberIsRegisteredUpdatedWithFamilyAndFound()
        {
            // The first member is saved in one call with a phone. The second gets basic data
            // first, then address and two phones keyed by id 2.
            Assert.True(a.SavaSebekaGubaeAbalData(Row("full_name", "Abebe Kebede"), Phones("0911")));
            Assert.True(a.SavaSebekaGubaeAbalBasicData(Row("full_name", "Hanna Girma")));
            Assert.True(a.SavaSebekaGubaeAbalAdressData(Row("id", "2", "kebele", "03"), Phones("0922", "0933")));
            Assert.True(a.SaveAbalPhotoWithDescription(2, "day", new byte[] { 5 }));
            Assert.Equal("day", a.LoadSebekaGubaeAbal(2).Rows[0]["picture_description"]);
            // Address data has one row per phone, each repeating kebele "03".
            Assert.Equal(new object[] { "03", "03" }, Column(a.LoadAbalAdressData(2), "kebele"));
            // This update replaces member 2's phones with the single new one.
            // UpdateSeguAbalWithNewPhone instead adds to member 1's list.
            Assert.True(a.UpdateSeguAbalInformation(Row("id", "2", "email", "h@x.et"), Phones("0944")));
            Assert.True(a.UpdateSeguAbalWithNewPhone(Row("id", "1", "kebele", "05"), Phones("0955")));
            Assert.Equal(new object[] { "0944" }, Column(a.GetPhoneAddress(2), "phone"));
            Assert.Equal(new object[] { "0911", "0955" }, Column(a.GetPhoneAddress(1), "phone"));
            // Relationship 1 must exist before the family row refers to it.
            new FamilyRelationshipController().SaveRelationship(Row("name", "Wife"));
            Assert.True(a.SaveFamilyData(Row("sebeka_gubae_abal_id", "1", "full_name", "Almaz", "family_relationship_id", "1")));
            Assert.True(a.UpdateSeguFamily(Row("id", "1", "full_name", "Almaz Tesfaye")));
            DataRow f = a.LoadFamilyData(1).Rows[0];
            // The family row carries the member's name and the relationship name joined in.
            Assert.Equal(new object[] { "Almaz Tesfaye", "Abebe Kebede", "Wife" }, new[] { f["full_name"], f["sebeka_gubae_abal_name"], f["family_relationship_name"] });
            // Only member 1 has family, so one row is listed.
            Assert.Single(a.LoadFamilyAbalat().Rows);
            Assert.Equal(new object[] { "Hanna Girma" }, Column(a.SebekaGUbaeAbalInformation("Gir"), "full_name"));
        }

        [Fact]
        public void AddressUpdatesReplaceOrAddPhonesAndBasicUpdateKeepsThem()
        {
            a.SavaSebekaGubaeAbalData(Row("full_name", "Abebe"), Phones("0911"));
            // This call adds the new phone beside the old one.
            Assert.True(a.UpdateSeguAbalAdressWithNewPhone(Row("id", "1", "city", "Gondar"), Phones("0922")));
            // A basic-data update leaves the phones untouched.
            Assert.True(a.UpdateSeguAbalBasicData(Row("id", "1", "full_name", "Abebe Kebede")));
            Assert.Equal(new object[] { "0911", "0922" }, Column(a.GetPhoneAddress(1), "phone"));
            // This call replaces all phones with the given one.
            Assert.True(a.UpdateSeguAbalAdressInformation(Row("id", "1", "city", "Bahir Dar"), Phones("0933")));
            Assert.Equal(new object[] { "0933" }, Column(a.GetPhoneAddress(1), "phone"));
            // An unknown member id gives false and adds no phone rows.
            Assert.False(a.UpdateSeguAbalAdressWithNewPhone(Row("id", "9", "city", "Axum"), Phones("0944")));
            Assert.Empty(a.GetPhoneAddress(9).Rows);
        }
    }
}
