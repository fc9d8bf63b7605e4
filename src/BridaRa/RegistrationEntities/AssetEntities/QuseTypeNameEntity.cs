/*
 * Lookup list of quse_type_name rows: an alphabetical list, one row by id, a save, an update, and
 * an exact-name check done only when the caller asks. It also has a pass-through that makes a new
 * QusaquseInformationEntity on each call and returns its LoadAssetNameAndCodWithType result
 * unchanged.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntities.AssetEntities
{
    public class QuseTypeNameEntity
    {
        public DataTable LoadQuseTypeNameData()
        {
            return DataAccess.Query("SELECT * FROM quse_type_name ORDER BY name");
        }

        public DataTable LoadQuseTypeNameData(int id)
        {
            return DataAccess.Query("SELECT * FROM quse_type_name WHERE id = @p0", id);
        }

        public bool SaveQuseTypeNameData(Dictionary<string, string> nameData)
        {
            return DataAccess.Insert("quse_type_name", nameData) > 0;
        }

        public bool UpdateQuseTypeNameData(Dictionary<string, string> nameData)
        {
            return DataAccess.Update("quse_type_name", nameData);
        }

        public bool IsGivenDataUnique(string name)
        {
            // A null from the SELECT 1 lookup means no row has this exact name;
            // SaveQuseTypeNameData does no check of its own.
            return DataAccess.Scalar("SELECT 1 FROM quse_type_name WHERE name = @p0", name) == null;
        }

        /// <summary>
        /// The id, name and code of the materials of that asset type.
        /// </summary>
        public DataTable LoadAssetNameAndCodWithType(int type)
        {
            return new QusaquseInformationEntity().LoadAssetNameAndCodWithType(type);
        }
    }
}
