using System.Collections.Generic;
using System.Data;

namespace BridaRa.AllocationEntities
{
    /// <summary>
    /// Regular allocations of employees (medebegna_zewotir), each with its service posts: medebegna_zewotir_medib rows, given as a
    /// DataTable with the column agelglot_medib_id.
    /// </summary>
    public class MedebegnaZewotirAllocationEntity
    {
        private const string Select = "SELECT m.*, a.full_name AS agelgay_name FROM medebegna_zewotir m LEFT JOIN agelgay a ON a.id = m.agelgay_id ";

        public bool SaveMedebegnaAgelgayData(Dictionary<string, string> aData, DataTable aMedib)
        {
            return DataAccess.Transaction(() =>
            {
                long id = DataAccess.Insert("medebegna_zewotir", aData);
                return id > 0 && AddPosts(aMedib, id);
            });
        }

        public DataTable LoadMedebegnaAgelgayInformation()
        {
            return DataAccess.Query(Select + "ORDER BY a.full_name");
        }

        public DataTable LoadMedebegnaAgelgayInformation(int personId)
        {
            return DataAccess.Query(Select + "WHERE m.agelgay_id = @p0", personId);
        }

        /// <summary>
        /// The posts of the allocation (medebegna_zewotir id) agelglotId.
        /// </summary>
        public DataTable LoadMidebData(int agelglotId)
        {
            return DataAccess.Query("SELECT p.*, d.name AS agelglot_medib_name FROM medebegna_zewotir_medib p "
                + "LEFT JOIN agelglot_medib d ON d.id = p.agelglot_medib_id WHERE p.medebegna_zewotir_id = @p0", agelglotId);
        }

        /// <summary>
        /// Removes the employee's allocations and their posts; one transaction.
        /// </summary>
        public void RemoveFromAllocations(int personId)
        {
            DataAccess.Transaction(() =>
            {
                DataAccess.Execute("DELETE FROM medebegna_zewotir_medib WHERE medebegna_zewotir_id IN "
                    + "(SELECT id FROM medebegna_zewotir WHERE agelgay_id = @p0)", personId);
                return DataAccess.Execute("DELETE FROM medebegna_zewotir WHERE agelgay_id = @p0", personId);
            });
        }

        /// <summary>
        /// Updates the allocation aData["id"] and replaces its posts with those of aMedib; one transaction.
        /// </summary>
        public bool UpdateMedebegnaAgelgayData(Dictionary<string, string> aData, DataTable aMedib)
        {
            return DataAccess.Transaction(() =>
            {
                if (!DataAccess.Update("medebegna_zewotir", aData)) return false;
                DataAccess.Execute("DELETE FROM medebegna_zewotir_medib WHERE medebegna_zewotir_id = @p0", aData["id"]);
                return AddPosts(aMedib, aData["id"]);
            });
        }

        private static bool AddPosts(DataTable aMedib, object allocationId)
        {
            return DataAccess.InsertRows("medebegna_zewotir_medib", aMedib, "medebegna_zewotir_id", allocationId);
        }
    }
}
