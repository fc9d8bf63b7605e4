using System;
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntities.HumanResourceEntities
{
    /// <summary>
    /// Requests (table edget_ziwuwur) that an employee change department (agelglot_zerf_id) and salary: change_type 1 promotion, 2 transfer.
    /// </summary>
    public class EdgetZiwuwurEntity
    {
        private const string Select = "SELECT e.*, a.full_name AS agelgay_name, z.name AS agelglot_zerf_name FROM edget_ziwuwur e "
            + "LEFT JOIN agelgay a ON a.id = e.agelgay_id LEFT JOIN agelglot_zerf z ON z.id = e.agelglot_zerf_id ";

        /// <summary>
        /// Saves the request as 'requested'; request_date is today when not given.
        /// </summary>
        public bool SaveEdgetZiwuwurData(Dictionary<string, string> ezData)
        {
            Dictionary<string, string> row = new Dictionary<string, string>(ezData);
            row["status"] = "requested";
            row.TryAdd("request_date", DateTime.Today.ToString("yyyy-MM-dd"));
            return DataAccess.Insert("edget_ziwuwur", row) > 0;
        }

        public DataTable LoadEdgetZiwuwurInformation()
        {
            return DataAccess.Query(Select + "ORDER BY e.id");
        }

        public DataTable LoadEdgetZiwuwurInformation(int izId)
        {
            return DataAccess.Query(Select + "WHERE e.id = @p0", izId);
        }

        public bool UpdateEdgetZiwuwurData(Dictionary<string, string> ezData)
        {
            return DataAccess.Update("edget_ziwuwur", ezData);
        }

        /// <summary>
        /// The requests awaiting the boss's confirmation.
        /// </summary>
        public DataTable LoadBossEdgatZiwuwuwrConfirmatios()
        {
            return InState("requested", 0, 0);
        }

        public DataTable LoadEdgetziwuwurForBoss(int ezId)
        {
            return InState("requested", ezId, 0);
        }

        /// <summary>
        /// The boss decides a 'requested' row: see RequestSteps.BossDecides.
        /// </summary>
        public bool SendBossEdgetZiwuwuwrConfirmationData(Dictionary<string, string> conData)
        {
            return RequestSteps.BossDecides("edget_ziwuwur", conData);
        }

        public DataTable LoadHRUnconfirmedEdgetZiwuwur()
        {
            return InState("boss-confirmed", 0, 0);
        }

        public DataTable LoadHRUnconfirmedEdgetZiwuwur(int id)
        {
            return InState("boss-confirmed", id, 0);
        }

        public DataTable LoadBosseUnconfirmedEdgetZiwuwurList()
        {
            return LoadBossEdgatZiwuwuwrConfirmatios();
        }

        public DataTable LoadBossUnconfirmedEdgetZwuwurForBoss()
        {
            return LoadBossEdgatZiwuwuwrConfirmatios();
        }

        /// <summary>
        /// HR turns a 'boss-confirmed' request down: bData holds "id", hr_name, hr_date.
        /// </summary>
        public bool CancelEdgetZiwuwuwrRequest(Dictionary<string, string> bData)
        {
            return HRDecides(bData, "cancelled");
        }

        /// <summary>
        /// HR assures a 'boss-confirmed' request (bData: "id", hr_name, hr_date) and gives the employee its department and salary
        /// (those not given or left blank stay as they are), in one transaction.
        /// </summary>
        public bool AssureEdgetZiwuwuwr(Dictionary<string, string> bData)
        {
            return DataAccess.Transaction(() =>
            {
                if (!HRDecides(bData, "assured")) return false;
                DataRow row = DataAccess.Query("SELECT e.agelgay_id, coalesce(nullif(e.agelglot_zerf_id, ''), a.agelglot_zerf_id, 0), coalesce(nullif(e.salary, ''), a.salary, 0) "
                    + "FROM edget_ziwuwur e LEFT JOIN agelgay a ON a.id = e.agelgay_id WHERE e.id = @p0", bData["id"]).Rows[0];
                new AgelgayInformationEntity().SetSiraZerfSalary(Convert.ToInt32(row[0]), Convert.ToInt32(row[1]), Convert.ToDecimal(row[2]));
                return true;
            });
        }

        public int GetIdByFullName(string fName)
        {
            return new AgelgayInformationEntity().GetIdByFullName(fName);
        }

        public string GetChangeTypeByValue(int value)
        {
            return value == 1 ? "Promotion" : value == 2 ? "Transfer" : "";
        }

        /// <summary>
        /// The employee's assured changes.
        /// </summary>
        public DataTable LoadEEdgetZiwuwurListReportForLetter(int employeeId)
        {
            return InState("assured", 0, employeeId);
        }

        /// <summary>
        /// The employee's boss-confirmed requests, awaiting HR.
        /// </summary>
        public DataTable LoadHRUnconfirmedEdgetZiwuwurForLetterFromHome(int eId)
        {
            return InState("boss-confirmed", 0, eId);
        }

        private static bool HRDecides(Dictionary<string, string> bData, string status)
        {
            return DataAccess.Execute("UPDATE edget_ziwuwur SET status = @p0, hr_name = @p1, hr_date = @p2 WHERE id = @p3 AND status = 'boss-confirmed'",
                status, bData.GetValueOrDefault("hr_name"), bData.GetValueOrDefault("hr_date"), bData.GetValueOrDefault("id"));
        }

        /// <summary>
        /// Rows in that status; an id or agelgayId of 0 means any.
        /// </summary>
        private static DataTable InState(string status, int id, int agelgayId)
        {
            return DataAccess.Query(Select + "WHERE e.status = @p0 AND @p1 IN (0, e.id) AND @p2 IN (0, e.agelgay_id) ORDER BY e.id", status, id, agelgayId);
        }
    }
}
