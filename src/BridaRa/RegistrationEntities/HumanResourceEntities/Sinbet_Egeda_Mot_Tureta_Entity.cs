using System;
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntities.HumanResourceEntities
{
    /// <summary>
    /// Requests (table sinbet_egeda_mot_tureta) that end or stop an employee's service: type 1 dismissal, 2 suspension (until end_date),
    /// 3 death, 4 retirement. Once assured the employee is inactive with smet_id set to the request.
    /// </summary>
    public class Sinbet_Egeda_Mot_Tureta_Entity
    {
        private const string Select = "SELECT s.*, a.full_name AS agelgay_name FROM sinbet_egeda_mot_tureta s LEFT JOIN agelgay a ON a.id = s.agelgay_id ";
        private const string OnSuspension = Select + "WHERE s.type = 2 AND s.status = 'assured' AND a.active = 0 AND a.smet_id = s.id ";

        /// <summary>
        /// Saves the request as 'requested'; request_date is today when not given.
        /// </summary>
        public bool SaveData(Dictionary<string, string> smData)
        {
            Dictionary<string, string> row = new Dictionary<string, string>(smData);
            row["status"] = "requested";
            row.TryAdd("request_date", DateTime.Today.ToString("yyyy-MM-dd"));
            return DataAccess.Insert("sinbet_egeda_mot_tureta", row) > 0;
        }

        public DataTable LoadSibetMotEgedaTuretaInformation()
        {
            return DataAccess.Query(Select + "ORDER BY s.id");
        }

        public bool UpdateData(Dictionary<string, string> smData)
        {
            return DataAccess.Update("sinbet_egeda_mot_tureta", smData);
        }

        public DataTable LoadSibetMotEgedaTuretaInformation(int smId)
        {
            return DataAccess.Query(Select + "WHERE s.id = @p0", smId);
        }

        public DataTable LoadSibetMotEgedaTuretaInformationForBoss()
        {
            return InState("requested", 0, 0);
        }

        /// <summary>
        /// The boss decides a 'requested' row: see RequestSteps.BossDecides.
        /// </summary>
        public bool SendBossConfirmationData(Dictionary<string, string> bData)
        {
            return RequestSteps.BossDecides("sinbet_egeda_mot_tureta", bData);
        }

        public DataTable LoadSibetMotEgedaTuretaInformationForBoss(int smId)
        {
            return InState("requested", smId, 0);
        }

        public DataTable LoadBossCOnfirmedSibetMotEgedaTuretaInformation()
        {
            return InState("boss-confirmed", 0, 0);
        }

        /// <summary>
        /// The boss turns a 'requested' row down: as SendBossConfirmationData with decision 'rejected'.
        /// </summary>
        public bool CancelSMETRequest(Dictionary<string, string> bData)
        {
            Dictionary<string, string> decision = new Dictionary<string, string>(bData);
            decision["decision"] = "rejected";
            return SendBossConfirmationData(decision);
        }

        public DataTable LoadBossCOnfirmedSibetMotEgedaTuretaInformation(int smetId)
        {
            return InState("boss-confirmed", smetId, 0);
        }

        public DataTable LoadBossUnConfirmedSibetMotEgedaTuretaInformation(int smetId)
        {
            return LoadSibetMotEgedaTuretaInformationForBoss(smetId);
        }

        public int GetSMETType(int Id)
        {
            return Convert.ToInt32(DataAccess.Scalar("SELECT type FROM sinbet_egeda_mot_tureta WHERE id = @p0", Id));
        }

        /// <summary>
        /// HR assures a 'boss-confirmed' request: the employee becomes inactive, in one transaction.
        /// </summary>
        public Boolean AssureSMEData(string HRName, string date, int id)
        {
            return DataAccess.Transaction(() =>
            {
                if (!DataAccess.Execute("UPDATE sinbet_egeda_mot_tureta SET status = 'assured', hr_name = @p0, hr_date = @p1 WHERE id = @p2 AND status = 'boss-confirmed'",
                    HRName, date, id)) return false;
                int agelgayId = Convert.ToInt32(DataAccess.Scalar("SELECT agelgay_id FROM sinbet_egeda_mot_tureta WHERE id = @p0", id));
                new AgelgayInformationEntity().SetAgelgayActivinessStatus(agelgayId, id);
                return true;
            });
        }

        /// <summary>
        /// HR turns a 'boss-confirmed' request down.
        /// </summary>
        public Boolean CancelSMETRequest(string date, int id)
        {
            return DataAccess.Execute("UPDATE sinbet_egeda_mot_tureta SET status = 'cancelled', hr_date = @p0 WHERE id = @p1 AND status = 'boss-confirmed'", date, id);
        }

        /// <summary>
        /// The employee's assured requests.
        /// </summary>
        public DataTable GetEmployeeSMETForLetter(int employeeId)
        {
            return InState("assured", 0, employeeId);
        }

        public DataTable LoadBossUnConfirmedSibetMotEgedaTuretaInformationFromHome(int employeeId)
        {
            return InState("requested", 0, employeeId);
        }

        public DataTable LoadSuspentionMemebersDeadLineOn()
        {
            return LoadSuspentionMemebersDeadLineOn(0);
        }

        /// <summary>
        /// Suspensions in force whose end_date has come (SMETID 0: all of them).
        /// </summary>
        public DataTable LoadSuspentionMemebersDeadLineOn(int SMETID)
        {
            return DataAccess.Query(OnSuspension + "AND date(s.end_date) <= @p0 AND @p1 IN (0, s.id) ORDER BY s.id", DateTime.Today, SMETID);
        }

        /// <summary>
        /// Assured suspensions not lifted yet.
        /// </summary>
        public DataTable LoadOnSuspensionMembers()
        {
            return DataAccess.Query(OnSuspension + "ORDER BY s.id");
        }

        public DataTable LoadSuspensionDeadlineMembers()
        {
            return LoadSuspentionMemebersDeadLineOn(0);
        }

        /// <summary>
        /// The assured suspension smetID.
        /// </summary>
        public DataTable LoadSuspentionInformationForLetter(int smetID)
        {
            return DataAccess.Query(Select + "WHERE s.type = 2 AND s.status = 'assured' AND s.id = @p0", smetID);
        }

        /// <summary>
        /// Rows in that status; an id or agelgayId of 0 means any.
        /// </summary>
        private static DataTable InState(string status, int id, int agelgayId)
        {
            return DataAccess.Query(Select + "WHERE s.status = @p0 AND @p1 IN (0, s.id) AND @p2 IN (0, s.agelgay_id) ORDER BY s.id", status, id, agelgayId);
        }
    }
}
