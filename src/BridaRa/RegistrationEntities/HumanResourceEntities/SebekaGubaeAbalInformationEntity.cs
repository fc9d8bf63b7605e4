/*
 * Keeps parish council members (sebeka_gubae_abal) with their phones in sebeka_gubae_abal_phone,
 * linked by sebeka_gubae_abal_id, and family rows in sebeka_gubae_abal_family. A member is saved
 * either at once with phones (SavaSebekaGubaeAbalData) or in two steps: the basic row first, then
 * the address with the first phones. All phone writes go through AddPhones. The multi-step writes
 * run inside DataAccess.Transaction with &&, so a later step runs only when the earlier one
 * succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntities.HumanResourceEntities
{
    /// <summary>
    /// Parish council members with their phone rows (sebeka_gubae_abal_phone) and family. Updates named ...NewPhone
    /// add the given phones to the member's; the others with a phone table replace them.
    /// </summary>
    public class SebekaGubaeAbalInformationEntity
    {
        /// <summary>
        /// Family rows with the member's full_name and the relationship name; the left joins keep a
        /// family row whose member or relationship is missing.
        /// </summary>
        private const string Family = "SELECT f.*, a.full_name AS sebeka_gubae_abal_name, r.name AS family_relationship_name FROM sebeka_gubae_abal_family f "
            + "LEFT JOIN sebeka_gubae_abal a ON a.id = f.sebeka_gubae_abal_id LEFT JOIN family_relationship r ON r.id = f.family_relationship_id ";

        public bool SavaSebekaGubaeAbalData(Dictionary<string, string> data, DataTable phone)
        {
            return DataAccess.Transaction(() =>
            {
                long id = DataAccess.Insert("sebeka_gubae_abal", data);
                // Phones are added only after the member row exists, using the value Insert
                // returned as its id.
                return id > 0 && AddPhones(id, phone);
            });
        }

        public DataTable LoadSebekaGubaeAbalat()
        {
            return DataAccess.Query("SELECT * FROM sebeka_gubae_abal ORDER BY full_name");
        }

        public DataTable LoadSebekaGubaeAbal(int abalId)
        {
            return DataAccess.Query("SELECT * FROM sebeka_gubae_abal WHERE id = @p0", abalId);
        }

        /// <summary>
        /// The member's address, one row per phone.
        /// </summary>
        public DataTable LoadAbalnAdressData(int abalId)
        {
            // Left join: a member with no phones gives one row with a null phone, and one with
            // three phones gives three rows repeating the address.
            return DataAccess.Query("SELECT a.id, a.full_name, a.city, a.kebele, a.house_number, a.email, p.phone FROM sebeka_gubae_abal a "
                + "LEFT JOIN sebeka_gubae_abal_phone p ON p.sebeka_gubae_abal_id = a.id WHERE a.id = @p0 ORDER BY p.id", abalId);
        }

        public void RemoveAbalPhoneAdrees(int abalId)
        {
            // Removes every phone of the member at once; called on its own, it runs outside any
            // transaction.
            DataAccess.Execute("DELETE FROM sebeka_gubae_abal_phone WHERE sebeka_gubae_abal_id = @p0", abalId);
        }

        public bool UpdateSeguAbalInformation(Dictionary<string, string> data, DataTable phone)
        {
            return DataAccess.Transaction(() =>
            {
                // The member row is updated before the old phones are deleted, so a failed update
                // leaves the phones as they were; Convert.ToInt32 throws on a non-numeric id.
                if (!UpdateSeguAbalAdressInformation(data)) return false;
                RemoveAbalPhoneAdrees(Convert.ToInt32(data["id"]));
                return AddPhones(data["id"], phone);
            });
        }

        public bool UpdateSeguAbalWithNewPhone(Dictionary<string, string> data, DataTable phone)
        {
            // The given phones are added to the stored ones without checking for repeats.
            return DataAccess.Transaction(() => UpdateSeguAbalAdressInformation(data) && AddPhones(data["id"], phone));
        }

        public bool SaveFamilyData(Dictionary<string, string> fData)
        {
            return DataAccess.Insert("sebeka_gubae_abal_family", fData) > 0;
        }

        public DataTable LoadFamilyAbalat()
        {
            return DataAccess.Query(Family + "ORDER BY a.full_name, f.full_name");
        }

        public DataTable LoadFamilyData(int familyId)
        {
            return DataAccess.Query(Family + "WHERE f.id = @p0", familyId);
        }

        public bool UpdateSeguFamily(Dictionary<string, string> data)
        {
            return DataAccess.Update("sebeka_gubae_abal_family", data);
        }

        public DataTable GetPhoneAddress(int abalId)
        {
            return DataAccess.Query("SELECT * FROM sebeka_gubae_abal_phone WHERE sebeka_gubae_abal_id = @p0 ORDER BY id", abalId);
        }

        public bool SavaSebekaGubaeAbalBasicData(Dictionary<string, string> basicData)
        {
            return DataAccess.Insert("sebeka_gubae_abal", basicData) > 0;
        }

        /// <summary>
        /// The address step of a member saved by SavaSebekaGubaeAbalBasicData (adressData["id"]), with the first phones.
        /// </summary>
        public bool SavaSebekaGubaeAbalAdressData(Dictionary<string, string> adressData, DataTable phone)
        {
            // The basic row must already exist, since this only updates it before adding phones.
            return UpdateSeguAbalWithNewPhone(adressData, phone);
        }

        public bool UpdateSeguAbalAdressWithNewPhone(Dictionary<string, string> adressData, DataTable phone)
        {
            return UpdateSeguAbalWithNewPhone(adressData, phone);
        }

        public bool UpdateSeguAbalAdressInformation(Dictionary<string, string> adressData, DataTable phone)
        {
            return UpdateSeguAbalInformation(adressData, phone);
        }

        /// <summary>
        /// Updates the member's row only; the phones stay.
        /// </summary>
        public bool UpdateSeguAbalAdressInformation(Dictionary<string, string> basicData)
        {
            return DataAccess.Update("sebeka_gubae_abal", basicData);
        }

        public bool SaveAbalPhotoWithDescription(int abalId, string description, byte[] imgFile)
        {
            // Parameters: id @p0, image @p1, description @p2. Unlike the baptism picture there is
            // no COALESCE, so both columns always take the given values.
            return DataAccess.Execute("UPDATE sebeka_gubae_abal SET picture = @p1, picture_description = @p2 WHERE id = @p0", abalId, imgFile, description);
        }

        public DataTable SebekaGUbaeAbalInformation(string name)
        {
            return DataAccess.Query("SELECT * FROM sebeka_gubae_abal WHERE full_name LIKE '%' || @p0 || '%' ORDER BY full_name", name);
        }

        private static bool AddPhones(object abalId, DataTable phone)
        {
            // Every row of the phone table is inserted with sebeka_gubae_abal_id set to abalId,
            // which is a long from Insert or a string from the dictionary.
            return DataAccess.InsertRows("sebeka_gubae_abal_phone", phone, "sebeka_gubae_abal_id", abalId);
        }
    }
}
