/*
 * Walks staff requests through their two approval stages, a boss decision followed by an HR assure
 * or cancel: promotion and transfer, representation, the record types handled by
 * Sinbet_Egeda_Mot_Tureta_Controller, and annual leave. Each test hires its employees through
 * Hire, then files requests whose ids are assumed to start at 1 in save order. The asserts check
 * that a request changes the employee record only once it is both boss-confirmed and assured, that
 * rejected or cancelled requests can no longer be assured, and that the list and letter queries
 * follow each stage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZENNORIA.AllocationControllers;
using ZENNORIA.RegistrationController;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.Tests
{
    public class StaffRequestTests : Database
    {
        private readonly AgelgayInformationController hr = new AgelgayInformationController();
        /// <summary>
        /// Dates are yyyy-MM-dd strings counted from the machine's current day.
        /// </summary>
        private static readonly string Today = Day(0);

        private static string Day(int days)
        {
            return DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Builds the single-row place table that the save methods take next to the main fields.
        /// </summary>
        private static DataTable Places(string place)
        {
            DataTable table = new DataTable();
            table.Columns.Add("place");
            table.Rows.Add(place);
            return table;
        }

        /// <summary>
        /// Joins one column's values with commas, in the row order the query returned, so these
        /// asserts also check the query's ordering.
        /// </summary>
        private static string Names(DataTable table, string column = "agelgay_name")
        {
            return string.Join(",", table.Select().Select(r => r[column]));
        }

        private static Dictionary<string, string> Boss(int id, string decision)
        {
            return Row("id", id.ToString(), "decision", decision, "boss_name", "Abba");
        }

        private static Dictionary<string, string> HR(int id)
        {
            return Row("id", id.ToString(), "hr_name", "Hirut", "hr_date", Today);
        }

        /// <summary>
        /// Hires into department 1 with salary 1000 and one place row, confirms and assures the
        /// recruitment, then grants 20 leave days. Later numbers build on these values: 2000
        /// against 1000 for salaries, and 15, 17, 19 and 20 for leave days.
        /// </summary>
        private int Hire(string name)
        {
            hr.SaveAgelgayBasicData(Row("full_name", name, "agelglot_zerf_id", "1", "salary", "1000"), Places("Aksum"));
            int id = hr.GetIdByFullName(name);
            hr.SendBossRecurementConfirmationData(Boss(id, "confirmed"));
            Assert.True(hr.AssureRecurement("Hirut", id, Today));
            hr.UpdateAnnualLeaveDays(id, 20, 1, "yearly");
            return id;
        }

        [Fact]
        public void PromotionAndTransferTakeEffectOnlyWhenAssured()
        {
            AgelglotZerfController zerf = new AgelglotZerfController();
            zerf.SaveAgelgilotzerfData(Row("name", "Finance"));
            zerf.SaveAgelgilotzerfData(Row("name", "Choir"));
            EdgetZiwuwurController ez = new EdgetZiwuwurController();
            int abebe = Hire("Abebe"), kebede = Hire("Kebede");
            // Both controllers resolve the same id from a full name.
            Assert.Equal(kebede, ez.GetIdByFullName("Kebede"));
            ez.SaveEdgetZiwuwurData(Row("agelgay_id", abebe.ToString(), "change_type", "1", "salary", "2500"));
            // Request 2 is a transfer to department 2 with an empty salary; requests 1, 3 and 4
            // are salary changes.
            ez.SaveEdgetZiwuwurData(Row("agelgay_id", kebede.ToString(), "change_type", "2", "agelglot_zerf_id", "2", "salary", ""));
            ez.SaveEdgetZiwuwurData(Row("agelgay_id", abebe.ToString(), "change_type", "1", "salary", "9000"));
            ez.SaveEdgetZiwuwurData(Row("agelgay_id", kebede.ToString(), "change_type", "1", "salary", "9000"));
            // Request 1 is edited before any decision, so the assured salary becomes 2000 rather
            // than 2500.
            Assert.True(ez.UpdateEdgetZiwuwurData(Row("id", "1", "salary", "2000")));
            Assert.Equal("Abebe,Kebede,Abebe,Kebede", Names(ez.LoadBossEdgatZiwuwuwrConfirmatios()));
            foreach (int id in new[] { 1, 2, 3 }) Assert.True(ez.SendBossEdgetZiwuwuwrConfirmationData(Boss(id, "confirmed")));
            Assert.True(ez.SendBossEdgetZiwuwuwrConfirmationData(Boss(4, "rejected")));
            // Rejected request 4 leaves the HR queue, and the first hire still has two pending
            // requests, 1 and 3.
            Assert.Equal("Abebe,Kebede,Abebe", Names(ez.LoadHRUnconfirmedEdgetZiwuwur()));
            Assert.Equal(2, ez.LoadHRUnconfirmedEdgetZiwuwurForLetterFromHome(abebe).Rows.Count);
            // A rejected request cannot be assured, and neither can a cancelled one.
            Assert.False(ez.AssureEdgetZiwuwuwr(HR(4)));
            Assert.True(ez.AssureEdgetZiwuwuwr(HR(1)));
            Assert.True(ez.AssureEdgetZiwuwuwr(HR(2)));
            Assert.True(ez.CancelEdgetZiwuwuwrRequest(HR(3)));
            Assert.False(ez.AssureEdgetZiwuwuwr(HR(3)));
            DataRow a = hr.LoaAgelgayInformation(abebe).Rows[0], k = hr.LoaAgelgayInformation(kebede).Rows[0];
            // The first hire gets 2000 but not 9000, because request 3 was cancelled. The second
            // hire moves to Choir and keeps 1000, because the empty salary in the transfer changed
            // nothing.
            Assert.Equal(new object[] { "Finance", 2000.0, "Choir", 1000.0 }, new[] { a["agelglot_zerf_name"], a["salary"], k["agelglot_zerf_name"], k["salary"] });
            // The trailing space shows that an unknown change type such as 7 maps to an empty
            // string.
            Assert.Equal("Choir Transfer Promotion ", Names(ez.LoadEEdgetZiwuwurListReportForLetter(kebede), "agelglot_zerf_name") + " "
                + ez.GetChangeTypeByValue(2) + " " + ez.GetChangeTypeByValue(1) + " " + ez.GetChangeTypeByValue(7));
        }

        [Fact]
        public void RepresentationKeepsItsOwnEducationRows()
        {
            SpecialRepresentationsController wk = new SpecialRepresentationsController();
            int abebe = Hire("Abebe"), kebede = Hire("Kebede");
            // The second request has no place rows.
            Assert.True(wk.SavaWukilinaData(Row("agelgay_id", abebe.ToString(), "place", "Synod"), Places("Gondar")));
            Assert.True(wk.SavaWukilinaData(Row("agelgay_id", kebede.ToString(), "place", "Diocese"), null));
            // The update replaces the place rows of representation 1 with Lalibela.
            Assert.True(wk.UpdateWukilinaData(Row("id", "1", "reason", "council"), Places("Lalibela")));
            Assert.Equal("Abebe,Kebede", Names(wk.LoadWukilinaInformation()));
            Assert.Equal("Abebe,Kebede", Names(wk.LoadBossUnconfirmedWukilnaList()));
            Assert.True(wk.SendBossWukilnaConfirmationData(Boss(1, "confirmed")));
            Assert.True(wk.SendBossWukilnaConfirmationData(Boss(2, "rejected")));
            Assert.Equal("Abebe", Names(wk.LoadBossConfirmedWukilnaList()));
            // Assuring fails when the given employee does not own the request, and a rejected
            // request cannot be cancelled.
            Assert.False(wk.AssureWukilnaProcess("Hirut", 1, Today, kebede));
            Assert.False(wk.CancelWukilnaRequest(2, Today));
            Assert.True(wk.AssureWukilnaProcess("Hirut", 1, Today, abebe));
            Assert.Equal("council", wk.GetEmployeeWukilnaInformationForLetter(abebe).Rows[0]["reason"]);
            Assert.Empty(wk.GetEmployeeWukilnaInformationForLetter(kebede).Rows);
            // The employee's own place row from Hire is kept apart from the representation's rows.
            Assert.Equal("Aksum", Names(wk.LoadAbnetData(abebe), "place"));
            wk.RemoveAbnetTemhrtoch(abebe);
            // After the employee's own places are removed the first part is empty, while
            // representation 1 still has Lalibela.
            Assert.Equal(" Lalibela", Names(wk.LoadAbnetData(abebe), "place") + " " + Names(wk.LoadAbnetDataForWUkilina(1), "place"));
        }

        [Fact]
        public void DismissalSuspensionDeathRetirementMakeTheEmployeeInactiveUntilLifted()
        {
            Sinbet_Egeda_Mot_Tureta_Controller sm = new Sinbet_Egeda_Mot_Tureta_Controller();
            int abebe = Hire("Abebe"), kebede = Hire("Kebede"), almaz = Hire("Almaz");
            // Requests 1 and 2 are type 2: the first ended yesterday and the second ends in 30
            // days. Requests 3 and 4 are for a third hire, and the update turns request 4 into
            // type 1.
            sm.SaveData(Row("agelgay_id", abebe.ToString(), "type", "2", "end_date", Day(-1)));
            sm.SaveData(Row("agelgay_id", kebede.ToString(), "type", "2", "end_date", Day(30)));
            sm.SaveData(Row("agelgay_id", almaz.ToString(), "type", "4"));
            sm.SaveData(Row("agelgay_id", almaz.ToString(), "type", "3"));
            Assert.True(sm.UpdateData(Row("id", "4", "type", "1")));
            Assert.Equal("Almaz,Almaz", Names(sm.LoadBossUnConfirmedSibetMotEgedaTuretaInformationFromHome(almaz)));
            foreach (int id in new[] { 1, 2, 4 }) Assert.True(sm.SendBossConfirmationData(Boss(id, "confirmed")));
            // Request 3 is cancelled at the boss stage and so can never be assured; request 4 is
            // confirmed and then cancelled at the HR stage.
            Assert.True(sm.CancelSMETRequest(Row("id", "3", "boss_comment", "no")));
            Assert.Equal("Abebe,Kebede,Almaz", Names(sm.LoadBossCOnfirmedSibetMotEgedaTuretaInformation()));
            Assert.False(sm.AssureSMEData("Hirut", Today, 3));
            Assert.True(sm.CancelSMETRequest(Today, 4));
            Assert.True(sm.AssureSMEData("Hirut", Today, 1));
            Assert.True(sm.AssureSMEData("Hirut", Today, 2));
            // GetSMETType reads the updated type 1 for request 4 and returns 0 for an unknown id.
            Assert.Equal(new[] { 1, 0 }, new[] { sm.GetSMETType(4), sm.GetSMETType(9) });
            // The assured type 2 records make both of their employees inactive, while the third
            // hire stays active because both of that hire's requests were cancelled.
            Assert.Equal("Almaz", Names(hr.LoadActiveAgelgayInformation(), "full_name"));
            Assert.Equal("Abebe,Kebede", Names(sm.LoadOnSuspensionMembers()));
            // Only the first type 2 record has an end date in the past, so only it shows up in the
            // deadline lists.
            Assert.Equal("Abebe Abebe", Names(sm.LoadSuspensionDeadlineMembers()) + " " + Names(sm.LoadSuspentionMemebersDeadLineOn()));
            Assert.Empty(sm.LoadSuspentionMemebersDeadLineOn(2).Rows);
            // Lifting the first employee's record takes that employee off the suspension lists and
            // makes the employee active again.
            Assert.True(hr.UpdateEgedaInfo(abebe, 1, 7));
            Assert.Equal("Kebede", Names(sm.LoadOnSuspensionMembers()));
            Assert.Empty(sm.LoadSuspentionMemebersDeadLineOn(1).Rows);
            Assert.Equal("Abebe,Almaz", Names(hr.LoadActiveAgelgayInformation(), "full_name"));
            Assert.Equal("Kebede", Names(sm.LoadSuspentionInformationForLetter(2)));
        }

        [Fact]
        public void AnnualLeaveTakesDaysAndIsReturned()
        {
            AnnualLeaveController al = new AnnualLeaveController();
            int abebe = Hire("Abebe"), kebede = Hire("Kebede");
            // Leave 1 started 10 days ago for 5 days, and leave 2 started yesterday for 4 days,
            // later edited to 3: 20 − 5 = 15 and 20 − 3 = 17.
            Assert.True(al.SaveAnnualLeaveData(Row("agelgay_id", abebe.ToString(), "start_date", Day(-10)), 5));
            Assert.True(al.SaveAnnualLeaveData(Row("agelgay_id", kebede.ToString(), "start_date", Day(-1)), 4));
            Assert.True(al.UpdateAnnualLeaveData(Row("id", "2", "requested_days", "3"), 17));
            Assert.Equal("15,17", Names(al.LoadAnnualLeaveInformation(), "remaining_days"));
            Assert.Equal("Abebe,Kebede", Names(al.LoadBossUnconfirmedAnnualLeaveForBoss()));
            Assert.True(al.SendBossAnnuaLeaveConfirmationData(Boss(1, "confirmed")));
            Assert.True(al.SendBossAnnuaLeaveConfirmationData(Boss(2, "confirmed")));
            Assert.Equal("Abebe,Kebede", Names(al.LoadBossConfirmedAnnualLeave()));
            // Assuring leave 1 with the wrong employee id fails.
            Assert.False(al.AssureAnnualLeave(HR(1), kebede));
            Assert.True(al.AssureAnnualLeave(HR(1), abebe));
            hr.UpdateAnnualLeaveDays(kebede, 2, 1, "extra");
            Assert.True(al.AssureAnnualLeave(HR(2), kebede));
            // Assuring deducts the days: the first hire has 20 − 5 = 15, and the second has 20 + 2
            // − 3 = 19 after the extra 2 days.
            Assert.Equal(new[] { 15, 19 }, new[] { hr.GetAvailableDays(abebe), hr.GetAvailableDays(kebede) });
            Assert.Equal("Abebe,Kebede", Names(al.LoadOnAnnualLeaveList()));
            // Only leave 1 is past its end, 10 days after starting a 5-day leave; leave 2 has not
            // ended.
            Assert.Equal("Abebe", Names(al.LoadDeadLinePassedList()));
            Assert.Empty(al.LoadDeadLinePassedList(2).Rows);
            // An unknown leave id gives employee id 0.
            Assert.Equal(new[] { abebe, 0 }, new[] { al.GetAgeIdByALId(1), al.GetAgeIdByALId(9) });
            // A return can be recorded only once, and it takes the employee off the leave and
            // deadline lists.
            Assert.True(al.AssureReturn(1, Today, abebe));
            Assert.False(al.AssureReturn(1, Today, abebe));
            Assert.Equal("Kebede", Names(al.LoadOnAnnualLeaveList()));
            Assert.Empty(al.LoadDeadLinePassedList().Rows);
            Assert.Equal(Today, al.LoadEmployeeAnnualLeaveInformationForLetter(abebe).Rows[0]["return_date"]);
        }

        [Fact]
        public void RejectedOrCancelledLeaveKeepsTheDays()
        {
            AnnualLeaveController al = new AnnualLeaveController();
            int abebe = Hire("Abebe");
            // Both requests are for the same employee: 5 days and 8 days.
            al.SaveAnnualLeaveData(Row("agelgay_id", abebe.ToString(), "start_date", Today), 5);
            al.SaveAnnualLeaveData(Row("agelgay_id", abebe.ToString(), "start_date", Today), 8);
            Assert.True(al.SendBossAnnuaLeaveConfirmationData(Boss(1, "rejected")));
            Assert.True(al.SendBossAnnuaLeaveConfirmationData(Boss(2, "confirmed")));
            // Once a decision is recorded it cannot be changed.
            Assert.False(al.SendBossAnnuaLeaveConfirmationData(Boss(1, "confirmed")));
            Assert.False(al.AssureAnnualLeave(HR(1), abebe));
            Assert.True(al.CancelAnnualLeaveRequest(HR(2)));
            Assert.False(al.AssureAnnualLeave(HR(2), abebe));
            // No days are deducted, because neither request was ever assured.
            Assert.Equal(20, hr.GetAvailableDays(abebe));
            Assert.Empty(al.LoadOnAnnualLeaveList().Rows);
        }
    }
}
