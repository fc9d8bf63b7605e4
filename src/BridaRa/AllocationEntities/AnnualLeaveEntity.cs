using System;
using System.Collections.Generic;
using System.Data;
using BridaRa.RegistrationEntities.HumanResourceEntities;

namespace BridaRa.AllocationEntities
{
    /// <summary>
    /// Annual leave requests (table annual_leave): requested_days from start_date, and the employee's remaining_days after the leave.
    /// </summary>
    public class AnnualLeaveEntity
    {
        private const string Select = "SELECT l.*, a.full_name AS agelgay_name FROM annual_leave l LEFT JOIN agelgay a ON a.id = l.agelgay_id ";

        /// <summary>
        /// Saves the leave as 'requested' (request_date today when not given); remaining_days is the employee's available days less reqDays.
        /// </summary>
        public bool SaveAnnualLeaveData(Dictionary<string, string> alData, int reqDays)
        {
            Dictionary<string, string> row = new Dictionary<string, string>(alData);
            int available = new AgelgayInformationEntity().GetAvailableDays(Convert.ToInt32(alData.GetValueOrDefault("agelgay_id")));
            row["status"] = "requested";
            row["requested_days"] = reqDays.ToString();
            row["remaining_days"] = (available - reqDays).ToString();
            row.TryAdd("request_date", DateTime.Today.ToString("yyyy-MM-dd"));
            return DataAccess.Insert("annual_leave", row) > 0;
        }

        public DataTable LoadAnnualLeaveInformation()
        {
            return DataAccess.Query(Select + "ORDER BY l.id");
        }

        public DataTable LoadAnnualLeaveInformation(int annualLeaveId)
        {
            return DataAccess.Query(Select + "WHERE l.id = @p0", annualLeaveId);
        }

        public bool UpdateAnnualLeaveData(Dictionary<string, string> alData, int rmnDays)
        {
            Dictionary<string, string> row = new Dictionary<string, string>(alData);
            row["remaining_days"] = rmnDays.ToString();
            return DataAccess.Update("annual_leave", row);
        }

        public DataTable LoadBossUnconfirmedAnnualLeaveForBoss()
        {
            return InState("requested", 0);
        }

        public DataTable LoadAnnualLeaveForBoss(int alId)
        {
            return InState("requested", alId);
        }

        /// <summary>
        /// The boss decides a 'requested' row: see RequestSteps.BossDecides.
        /// </summary>
        public bool SendBossAnnuaLeaveConfirmationData(Dictionary<string, string> alBossData)
        {
            return RequestSteps.BossDecides("annual_leave", alBossData);
        }

        public DataTable LoadBossConfirmedAnnualLeave()
        {
            return InState("boss-confirmed", 0);
        }

        /// <summary>
        /// HR assures the 'boss-confirmed' leave bDate["id"] of the employee agId (bDate also holds hr_name, hr_date) and takes its
        /// requested_days off the employee's available days, in one transaction.
        /// </summary>
        public bool AssureAnnualLeave(Dictionary<string, string> bDate, int agId)
        {
            return DataAccess.Transaction(() =>
            {
                if (!HRDecides(bDate, "assured", agId)) return false;
                return DataAccess.Execute("UPDATE agelgay SET available_days = coalesce(available_days, 0) - (SELECT requested_days FROM annual_leave WHERE id = @p1) WHERE id = @p0",
                    agId, bDate["id"]);
            });
        }

        /// <summary>
        /// HR turns the 'boss-confirmed' leave bDate["id"] down (bDate also holds hr_name, hr_date).
        /// </summary>
        public bool CancelAnnualLeaveRequest(Dictionary<string, string> bDate)
        {
            return HRDecides(bDate, "cancelled", 0);
        }

        public DataTable LoadBossConfirmedAnnualLeave(int alId)
        {
            return InState("boss-confirmed", alId);
        }

        public DataTable LoadBossConfirmedAnnualLeaveForLetter(int alId)
        {
            return LoadBossConfirmedAnnualLeave(alId);
        }

        /// <summary>
        /// Leaves in force (assured, not returned).
        /// </summary>
        public DataTable LoadOnAnnualLeaveList()
        {
            return InState("assured", 0);
        }

        public DataTable LoadOnAnnualLeaveList(int alId)
        {
            return InState("assured", alId);
        }

        public DataTable LoadDeadLinePassedList()
        {
            return LoadDeadLinePassedList(0);
        }

        /// <summary>
        /// Leaves in force whose last day (start_date + requested_days) is before today; alId 0 means all.
        /// </summary>
        public DataTable LoadDeadLinePassedList(int alId)
        {
            return DataAccess.Query(Select + "WHERE l.status = 'assured' AND date(l.start_date, '+' || l.requested_days || ' days') < @p0 AND @p1 IN (0, l.id)"
                + " ORDER BY l.id", DateTime.Today, alId);
        }

        /// <summary>
        /// Ends the employee's leave in force: 'returned' on return_date.
        /// </summary>
        public bool AssureReturn(int id, string confirmationDate, int ageId)
        {
            return DataAccess.Execute("UPDATE annual_leave SET status = 'returned', return_date = @p1 WHERE id = @p0 AND agelgay_id = @p2 AND status = 'assured'",
                id, confirmationDate, ageId);
        }

        public int GetAgeIdByALId(int alId)
        {
            return Convert.ToInt32(DataAccess.Scalar("SELECT agelgay_id FROM annual_leave WHERE id = @p0", alId));
        }

        /// <summary>
        /// The employee's leaves that were assured (in force or returned).
        /// </summary>
        public DataTable LoadEmployeeAnnualLeaveInformationForLetter(int employeeId)
        {
            return DataAccess.Query(Select + "WHERE l.agelgay_id = @p0 AND l.status IN ('assured', 'returned') ORDER BY l.id", employeeId);
        }

        /// <summary>
        /// HR's step on a 'boss-confirmed' leave; agId 0 means any employee.
        /// </summary>
        private static bool HRDecides(Dictionary<string, string> bDate, string status, int agId)
        {
            return DataAccess.Execute("UPDATE annual_leave SET status = @p0, hr_name = @p1, hr_date = @p2 WHERE id = @p3 AND @p4 IN (0, agelgay_id) AND status = 'boss-confirmed'",
                status, bDate.GetValueOrDefault("hr_name"), bDate.GetValueOrDefault("hr_date"), bDate.GetValueOrDefault("id"), agId);
        }

        /// <summary>
        /// Rows in that status; id 0 means all.
        /// </summary>
        private static DataTable InState(string status, int id)
        {
            return DataAccess.Query(Select + "WHERE l.status = @p0 AND @p1 IN (0, l.id) ORDER BY l.id", status, id);
        }
    }
}
