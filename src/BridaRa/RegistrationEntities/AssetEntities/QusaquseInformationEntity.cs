using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntities.AssetEntities
{
    public class QusaquseInformationEntity
    {
        private const string Select = "SELECT q.*, t.name AS quse_type_name_name FROM qusaquse q LEFT JOIN quse_type_name t ON t.id = q.quse_type_name_id ";

        public bool SaveQuseData(Dictionary<string, string> qData)
        {
            return DataAccess.Insert("qusaquse", qData) > 0;
        }

        public DataTable LoadQuseInformation()
        {
            return DataAccess.Query(Select + "ORDER BY q.name, q.code");
        }

        public DataTable LoadQuseInformation(int id)
        {
            return DataAccess.Query(Select + "WHERE q.id = @p0", id);
        }

        public DataTable LoadQuseInformationForUpdate(int id)
        {
            return LoadQuseInformation(id);
        }

        public bool UpdateQuseData(Dictionary<string, string> quseData)
        {
            return DataAccess.Update("qusaquse", quseData);
        }

        /// <summary>
        /// True when a material of that type (quse_type_name_id) has that code.
        /// </summary>
        public bool IsQuseCodeExistn(int id, string code)
        {
            return IsQuseCodeExistnForUpdate(0, id, code);
        }

        /// <summary>
        /// True when a material other than quseId, of that type, has that code.
        /// </summary>
        public bool IsQuseCodeExistnForUpdate(int quseId, int quseType, string uniqueName)
        {
            return DataAccess.Scalar("SELECT 1 FROM qusaquse WHERE quse_type_name_id = @p0 AND code = @p1 AND id <> @p2", quseType, uniqueName, quseId) != null;
        }

        /// <summary>
        /// The distinct names of the materials of that type.
        /// </summary>
        public DataTable LoadQuseNamesWithGiventQuseType(int QuseTtype)
        {
            return DataAccess.Query("SELECT DISTINCT name FROM qusaquse WHERE quse_type_name_id = @p0 ORDER BY name", QuseTtype);
        }

        public DataTable LoadQuaseCodeForGivenNme(string name)
        {
            return DataAccess.Query("SELECT id, code FROM qusaquse WHERE name = @p0 ORDER BY code", name);
        }

        public DataTable LoadAssetNameAndCodWithType(int type)
        {
            return DataAccess.Query("SELECT id, name, code FROM qusaquse WHERE quse_type_name_id = @p0 ORDER BY name, code", type);
        }

        /// <summary>
        /// { id, available quantity } of the material with that code; { 0, 0 } when none has it.
        /// </summary>
        public int[] GetQuseIDAndAvailaileblaAmountForGivenCode(string code)
        {
            DataTable found = DataAccess.Query("SELECT id, available_quantity FROM qusaquse WHERE code = @p0", code);
            return found.Rows.Count == 0 ? new int[] { 0, 0 } : new int[] { System.Convert.ToInt32(found.Rows[0][0]), System.Convert.ToInt32(found.Rows[0][1]) };
        }

        public int GetQuaseCodeIDForGivenCode(string code)
        {
            return GetQuseIDAndAvailaileblaAmountForGivenCode(code)[0];
        }

        /// <summary>
        /// Sets the available quantity to the amount given.
        /// </summary>
        public void SetQuseQuantity(int quseId, int reQuantity)
        {
            DataAccess.Execute("UPDATE qusaquse SET available_quantity = @p1 WHERE id = @p0", quseId, reQuantity);
        }

        /// <summary>
        /// Adds the returned amount to the available quantity.
        /// </summary>
        public void SetReturnedQuseQuantity(int quseId, int retQuantity)
        {
            DataAccess.Execute("UPDATE qusaquse SET available_quantity = available_quantity + @p1 WHERE id = @p0", quseId, retQuantity);
        }
    }
}
