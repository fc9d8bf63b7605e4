/*
 * Forwards name-list reads, saves, updates and a uniqueness check to QuseTypeNameEntity. It
 * creates a new entity for every call and returns its result as is.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.RegistrationEntities.AssetEntities;
namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    public class QuseTypeNameController
    {
        public DataTable LoadQuseTypeNameData()
        {
            QuseTypeNameEntity e = new QuseTypeNameEntity();
            return e.LoadQuseTypeNameData();
        }
        public bool IsGivenDataUnique(string name)
        {
            QuseTypeNameEntity e = new QuseTypeNameEntity();
            return e.IsGivenDataUnique(name);
        }
        public bool SaveQuseTypeNameData(Dictionary<string, string> nameData)
        {
            QuseTypeNameEntity e = new QuseTypeNameEntity();
            return e.SaveQuseTypeNameData(nameData);
        }
        public bool UpdateQuseTypeNameData(Dictionary<string, string> nameData)
        {
            QuseTypeNameEntity e = new QuseTypeNameEntity();
            return e.UpdateQuseTypeNameData(nameData);
        }
        /// <summary>
        /// This id overload goes to the entity's matching LoadQuseTypeNameData(int) rather than to
        /// the full-list method.
        /// </summary>
        public DataTable LoadQuseTypeNameData(int id)
        {
            QuseTypeNameEntity e = new QuseTypeNameEntity();
            return e.LoadQuseTypeNameData(id);
        }
        /// <summary>
        /// Takes a numeric type and returns whatever name and code table the entity builds for it;
        /// no range check happens here.
        /// </summary>
        public DataTable LoadAssetNameAndCodWithType(int type)
        {
            QuseTypeNameEntity e = new QuseTypeNameEntity();
            return e.LoadAssetNameAndCodWithType(type);
        }
    }
}
