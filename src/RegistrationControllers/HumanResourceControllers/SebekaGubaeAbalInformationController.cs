/*
 * Hands sebeka gubae abal records to SebekaGubaeAbalInformationEntity: basic data, address data
 * with a phone table, family records, photos, and lookups by id or name. Each method builds a
 * fresh entity, forwards its arguments and returns the result unchanged, so no state carries
 * between calls. Several operations come in pairs, such as a combined save versus separate basic
 * and address saves, and updates with or without new phone rows. The controller does not choose
 * between them; the caller picks one by which method it calls.
 */
using System.Collections.Generic;
using BridaRa.RegistrationEntities.HumanResourceEntities;
using System.Data;

namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
   public class SebekaGubaeAbalInformationController
    {
        /// <summary>
        /// // save abal seb golagalwo data
        /// </summary>
        /// <param name="data"></param>
        /// <param name="phone"></param>
        /// <returns></returns>
        public bool SavaSebekaGubaeAbalData(Dictionary<string, string> data, DataTable phone)
        {
            // The phone DataTable travels alongside the dictionary untouched. Its column layout is
            // whatever the entity reads, and an empty or null table is not screened here.
            SebekaGubaeAbalInformationEntity sebekaGubaeAbalInformationEntity = new SebekaGubaeAbalInformationEntity();
            return sebekaGubaeAbalInformationEntity.SavaSebekaGubaeAbalData(data, phone);
        }
        /// <summary>
        /// load all abalat
        /// </summary>
        /// <returns></returns>
        public DataTable LoadSebekaGubaeAbalat()
        {
            SebekaGubaeAbalInformationEntity sebekaGubaeAbalInformationEntity = new SebekaGubaeAbalInformationEntity();
            return sebekaGubaeAbalInformationEntity.LoadSebekaGubaeAbalat();
        }
        /// <summary>
        /// load single abal data
        /// </summary>
        /// <param name="abalId"></param>
        /// <returns></returns>
        public DataTable LoadSebekaGubaeAbal(int abalId)
        {
            SebekaGubaeAbalInformationEntity sebekaGubaeAbalInformationEntity = new SebekaGubaeAbalInformationEntity();
            return sebekaGubaeAbalInformationEntity.LoadSebekaGubaeAbal(abalId);
        }

        public DataTable LoadAbalAdressData(int abalId)
        {
            SebekaGubaeAbalInformationEntity sebekaGubaeAbalInformationEntity = new SebekaGubaeAbalInformationEntity();
            return sebekaGubaeAbalInformationEntity.LoadAbalnAdressData(abalId);
        }

        /// <summary>
        /// This returns nothing, so a caller cannot learn from it whether any phone or address rows
        /// were removed. Failures surface only as exceptions from the entity.
        /// </summary>
        public void RemoveAbalPhoneAdrees(int abalId)
        {
            SebekaGubaeAbalInformationEntity sebekaGubaeAbalInformationEntity = new SebekaGubaeAbalInformationEntity();
            sebekaGubaeAbalInformationEntity.RemoveAbalPhoneAdrees(abalId);
        }

        /// <summary>
        /// Of the two update paths, this one forwards to UpdateSeguAbalInformation and the next
        /// forwards to UpdateSeguAbalWithNewPhone. Both take the same arguments, so the caller
        /// selects the path by which method it calls.
        /// </summary>
        public bool UpdateSeguAbalInformation(Dictionary<string, string> data, DataTable phone)
        {
            SebekaGubaeAbalInformationEntity sebekaGubaeAbalInformationEntity = new SebekaGubaeAbalInformationEntity();
           return sebekaGubaeAbalInformationEntity.UpdateSeguAbalInformation(data, phone);
        }

        public bool UpdateSeguAbalWithNewPhone(Dictionary<string, string> data, DataTable phone)
        {
            SebekaGubaeAbalInformationEntity sebekaGubaeAbalInformationEntity = new SebekaGubaeAbalInformationEntity();
            return sebekaGubaeAbalInformationEntity.UpdateSeguAbalWithNewPhone(data, phone);
        }

        public bool SaveFamilyData(Dictionary<string, string> fData)
        {
            SebekaGubaeAbalInformationEntity sebekaGubaeAbalInformationEntity = new SebekaGubaeAbalInformationEntity();
            return sebekaGubaeAbalInformationEntity.SaveFamilyData(fData);
        }

        public DataTable LoadFamilyAbalat()
        {
            SebekaGubaeAbalInformationEntity sebekaGubaeAbalInformationEntity = new SebekaGubaeAbalInformationEntity();
            return sebekaGubaeAbalInformationEntity.LoadFamilyAbalat();
        }

        public DataTable LoadFamilyData(int familyId)
        {
            SebekaGubaeAbalInformationEntity sebekaGubaeAbalInformationEntity = new SebekaGubaeAbalInformationEntity();
            return sebekaGubaeAbalInformationEntity.LoadFamilyData(familyId);
        }

        public bool UpdateSeguFamily(Dictionary<string, string> data)
        {
            SebekaGubaeAbalInformationEntity sebekaGubaeAbalInformationEntity = new SebekaGubaeAbalInformationEntity();
            return sebekaGubaeAbalInformationEntity.UpdateSeguFamily(data);
        }

        /// <summary>
        /// Reads phone and address rows for abalId. LoadAbalAdressData above also takes abalId, but
        /// it calls LoadAbalnAdressData, which is a different entity method.
        /// </summary>
        public DataTable GetPhoneAddress(int abalId)
        {
            SebekaGubaeAbalInformationEntity s = new SebekaGubaeAbalInformationEntity();

            return s.GetPhoneAddress(abalId);
        }

        public bool SavaSebekaGubaeAbalBasicData(Dictionary<string, string> basicData)
        {
            SebekaGubaeAbalInformationEntity s = new SebekaGubaeAbalInformationEntity();
            return s.SavaSebekaGubaeAbalBasicData(basicData);
        }

        /// <summary>
        /// The address save also takes the phone table, while the basic save above takes only a
        /// dictionary.
        /// </summary>
        public bool SavaSebekaGubaeAbalAdressData(Dictionary<string, string> adressData, DataTable phone)
        {
            SebekaGubaeAbalInformationEntity s = new SebekaGubaeAbalInformationEntity();
            return s.SavaSebekaGubaeAbalAdressData(adressData, phone);
        }

        public bool UpdateSeguAbalAdressWithNewPhone(Dictionary<string, string> adressData, DataTable phone)
        {
            SebekaGubaeAbalInformationEntity s = new SebekaGubaeAbalInformationEntity();
            return s.UpdateSeguAbalAdressWithNewPhone(adressData, phone);
        }

        public bool UpdateSeguAbalAdressInformation(Dictionary<string, string> adressData, DataTable phone)
        {

            SebekaGubaeAbalInformationEntity s = new SebekaGubaeAbalInformationEntity();
            return s.UpdateSeguAbalAdressInformation(adressData, phone);
        }
        
        /// <summary>
        /// Calls the one-argument UpdateSeguAbalAdressInformation overload on the entity with
        /// basicData, rather than a method named for basic data. The two-argument form of that
        /// method is the one used just above with a phone table.
        /// </summary>
        public bool UpdateSeguAbalBasicData(Dictionary<string, string> basicData)
        {
            SebekaGubaeAbalInformationEntity s = new SebekaGubaeAbalInformationEntity();
            return s.UpdateSeguAbalAdressInformation(basicData);
        }

        /// <summary>
        /// abalId, description and the image bytes go through unchanged. The byte array is neither
        /// copied nor sized here, so a null or very large array reaches the entity as given.
        /// </summary>
        public bool SaveAbalPhotoWithDescription(int abalId,string description,byte[] imgFile)
        {
            SebekaGubaeAbalInformationEntity s = new SebekaGubaeAbalInformationEntity();
            return s.SaveAbalPhotoWithDescription(abalId, description, imgFile);
        }

        /// <summary>
        /// Searches by a name string. An empty or null name is forwarded without a check.
        /// </summary>
        public DataTable SebekaGUbaeAbalInformation(string name)
        {
            SebekaGubaeAbalInformationEntity s = new SebekaGubaeAbalInformationEntity();
            return s.SebekaGUbaeAbalInformation(name);
        }
    }
}
