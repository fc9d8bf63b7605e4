using System;
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntities.HumanResourceEntities
{
    /// <summary>
    /// Representations (table wukilina) of an employee, with their own church-education rows (wukilina_abnet).
    /// </summary>
    public class SpecialRepresentationsEntity
    {
        private const string Select = "SELECT w.*, a.full_name AS agelgay_name FROM wukilina w LEFT JOIN agelgay a ON a.id = w.agelgay_id ";

        /// <summary>
        /// Saves the representation as 'requested' (request_date today when not given) with its abnet rows, in one transaction.
        /// </summary>
        public bool SavaWuklnaData(Dictionary<string, string> wData, DataTable abnet)
        {
            Dictionary<string, string> row = new Dictionary<string, string>(wData);
            row["status"] = "requested";
            row.TryAdd("request_date", DateTime.Today.ToString("yyyy-MM-dd"));
            return DataAccess.Transaction(() =>
            {
                long id = DataAccess.Insert("wukilina", row);
                return id > 0 && (abnet == null || DataAccess.InsertRows("wukilina_abnet", abnet, "wukilina_id", id));
            });
        }

        /// <summary>
        /// All representations.
        /// </summary>
        public DataTable LoadAgelgayInformation()
        {
            return DataAccess.Query(Select + "ORDER BY w.id");
        }

        public DataTable LoadWukilinaInformation(int id)
        {
            return DataAccess.Query(Select + "WHERE w.id = @p0", id);
        }

        /// <summary>
        /// The employee's own abnet rows.
        /// </summary>
        public DataTable LoadAbnetData(int p)
        {
            return new AgelgayInformationEntity().LoadAbnetData(p);
        }

        /// <summary>
        /// Removes the employee's own abnet rows.
        /// </summary>
        public void RemoveAbnetTemhrtoch(int personId)
        {
            new AgelgayInformationEntity().RemoveAbnetTemhrtoch(personId);
        }

        /// <summary>
        /// Updates the representation wData["id"] and replaces its abnet rows with those given (null keeps them); one transaction.
        /// </summary>
        public bool UpdateWukilinaData(Dictionary<string, string> wData, DataTable abnet)
        {
            return DataAccess.Transaction(() =>
            {
                if (!DataAccess.Update("wukilina", wData)) return false;
                if (abnet == null) return true;
                DataAccess.Execute("DELETE FROM wukilina_abnet WHERE wukilina_id = @p0", wData["id"]);
                return DataAccess.InsertRows("wukilina_abnet", abnet, "wukilina_id", wData["id"]);
            });
        }

        public DataTable LoadBossUnconfirmedWukilnaList()
        {
            return InState("requested", 0);
        }

        /// <summary>
        /// The boss decides a 'requested' row: see RequestSteps.BossDecides.
        /// </summary>
        public bool SendBossWukilnaConfirmationData(Dictionary<string, string> bossData)
        {
            return RequestSteps.BossDecides("wukilina", bossData);
        }

        public DataTable LoadBossConfirmedWukilnaList()
        {
            return InState("boss-confirmed", 0);
        }

        /// <summary>
        /// HR assures a 'boss-confirmed' representation of the employee agelgayId.
        /// </summary>
        public bool AssureWukilnaProcess(string HRName, int wukilnaId, string confrmationDate, int agelgayId)
        {
            return DataAccess.Execute("UPDATE wukilina SET status = 'assured', hr_name = @p0, hr_date = @p2 WHERE id = @p1 AND agelgay_id = @p3 AND status = 'boss-confirmed'",
                HRName, wukilnaId, confrmationDate, agelgayId);
        }

        /// <summary>
        /// HR turns a 'boss-confirmed' representation down.
        /// </summary>
        public bool CancelWukilnaProcess(int wukilnaId, string confirmationDate)
        {
            return DataAccess.Execute("UPDATE wukilina SET status = 'cancelled', hr_date = @p1 WHERE id = @p0 AND status = 'boss-confirmed'", wukilnaId, confirmationDate);
        }

        /// <summary>
        /// The employee's assured representations.
        /// </summary>
        public DataTable GetEmployeeWukilnaInformationForLetter(int employeeId)
        {
            return InState("assured", employeeId);
        }

        public DataTable LoadAbnetDataForWUkilina(int wukilinaId)
        {
            return DataAccess.Query("SELECT t.*, d.name AS yeabnet_temhrt_dereja_name FROM wukilina_abnet t "
                + "LEFT JOIN yeabnet_temhrt_dereja d ON d.id = t.yeabnet_temhrt_dereja_id WHERE t.wukilina_id = @p0", wukilinaId);
        }

        /// <summary>
        /// Rows in that status; agelgayId 0 means any employee.
        /// </summary>
        private static DataTable InState(string status, int agelgayId)
        {
            return DataAccess.Query(Select + "WHERE w.status = @p0 AND @p1 IN (0, w.agelgay_id) ORDER BY w.id", status, agelgayId);
        }
    }
}
