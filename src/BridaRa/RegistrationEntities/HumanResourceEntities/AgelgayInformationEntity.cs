using System;
using System.Collections.Generic;
using System.Data;
using BridaRa.RegistrationEntity;

namespace BridaRa.RegistrationEntities.HumanResourceEntities
{
    /// <summary>
    /// Employees (agelgay) with their phone and address rows (phone_address, shared with references), church-education rows
    /// (abnet_temhrt), family, references and leave-day additions. A DataTable argument given as null leaves those rows as they are.
    /// </summary>
    public class AgelgayInformationEntity
    {
        private const string Select = "SELECT a.*, z.name AS agelglot_zerf_name, m.name AS maereg_name FROM agelgay a "
            + "LEFT JOIN agelglot_zerf z ON z.id = a.agelglot_zerf_id LEFT JOIN maereg m ON m.id = a.maereg_id ";
        private const string Family = "SELECT f.*, a.full_name AS agelgay_name, r.name AS family_relationship_name FROM agelgay_family f "
            + "LEFT JOIN agelgay a ON a.id = f.agelgay_id LEFT JOIN family_relationship r ON r.id = f.family_relationship_id ";
        private const string Reference = "SELECT r.*, a.full_name AS agelgay_name FROM agelgay_reference r LEFT JOIN agelgay a ON a.id = r.agelgay_id ";

        /// <summary>
        /// Registers the employee as a recruitment awaiting the boss (status 'requested', not active) with the phone and abnet
        /// rows and the picture (described by data["photo_description"]), in one transaction.
        /// </summary>
        public bool SaveAgelgayData(Dictionary<String, String> data, DataTable phone, DataTable abnet, Byte[] photo)
        {
            return DataAccess.Transaction(() =>
            {
                long id = Register(data, abnet);
                return id > 0 && AddRows("phone_address", phone, "agelgay_id", id)
                    && SaveAgelgayPhotoWithDescription((int)id, data.GetValueOrDefault("photo_description"), photo);
            });
        }

        /// <summary>
        /// The first step of the staged registration: as SaveAgelgayData, without phones and picture.
        /// </summary>
        public bool SaveAgelgayBasicData(Dictionary<String, String> basicData, DataTable abnetT)
        {
            return DataAccess.Transaction(() => Register(basicData, abnetT) > 0);
        }

        /// <summary>
        /// Sets the address columns of the employee adress["id"] and adds the phone rows.
        /// </summary>
        public bool SaveAgelgayAddressData(Dictionary<String, String> adress, DataTable phone)
        {
            return UpdateAgelgayAddressWithadditionalPhone(adress, phone);
        }

        public bool SaveAgelgayPhotoWithDescription(int agelgayId, string description, Byte[] imgFile)
        {
            return DataAccess.Execute("UPDATE agelgay SET photo = @p2, photo_description = @p1 WHERE id = @p0", agelgayId, description, imgFile);
        }

        public DataTable LoadAgelgayInformation()
        {
            return DataAccess.Query(Select + "ORDER BY a.full_name");
        }

        public DataTable LoadAgelgayInformation(int id)
        {
            return DataAccess.Query(Select + "WHERE a.id = @p0", id);
        }

        public DataTable LoadAgelgayInformationForAddresssAndPhoto()
        {
            return LoadAgelgayInformation();
        }

        public DataTable LoadAgelgayInformationForFamilyAndReference()
        {
            return LoadAgelgayInformation();
        }

        public DataTable LoaAgelgayInformationForLetter(int agId)
        {
            return LoadAgelgayInformation(agId);
        }

        /// <summary>
        /// The employee when the recruitment was assured; empty otherwise.
        /// </summary>
        public DataTable LoadEmployeInformationForRecitmentLetter(int employeeId)
        {
            return ByStatus("assured", employeeId);
        }

        /// <summary>
        /// Assured employees who are active.
        /// </summary>
        public DataTable LoadActiveAgelgayInformation()
        {
            return DataAccess.Query(Select + "WHERE a.status = 'assured' AND a.active = 1 ORDER BY a.full_name");
        }

        /// <summary>
        /// Active employees with their available_days.
        /// </summary>
        public DataTable LoadAgelgayInformationForAnnualLeaveGeneration()
        {
            return LoadActiveAgelgayInformation();
        }

        /// <summary>
        /// The name matches any part of the full name; department 0 means any department.
        /// </summary>
        public DataTable SearchAgelgayInformationWithNameAndDepartment(string name, int department)
        {
            return DataAccess.Query(Select + "WHERE a.full_name LIKE '%' || @p0 || '%' AND @p1 IN (0, a.agelglot_zerf_id) ORDER BY a.full_name", name, department);
        }

        public DataTable SearchAgelgayInformationWithName(string name)
        {
            return SearchAgelgayInformationWithNameAndDepartment(name, 0);
        }

        public DataTable SearchAgelgayInformationWithDepartment(int department)
        {
            return SearchAgelgayInformationWithNameAndDepartment("", department);
        }

        public String GetFullNameById(int agelgayId)
        {
            return (string)DataAccess.Scalar("SELECT full_name FROM agelgay WHERE id = @p0", agelgayId) ?? "";
        }

        /// <summary>
        /// The id of the employee with exactly that full name; 0 when none.
        /// </summary>
        public int GetIdByFullName(string fullName)
        {
            return Convert.ToInt32(DataAccess.Scalar("SELECT id FROM agelgay WHERE full_name = @p0", fullName));
        }

        public DataTable LoadAdressData(int personId)
        {
            return DataAccess.Query("SELECT * FROM phone_address WHERE agelgay_id = @p0", personId);
        }

        public DataTable LoadAbnetData(int personId)
        {
            return DataAccess.Query("SELECT t.*, d.name AS yeabnet_temhrt_dereja_name FROM abnet_temhrt t "
                + "LEFT JOIN yeabnet_temhrt_dereja d ON d.id = t.yeabnet_temhrt_dereja_id WHERE t.agelgay_id = @p0", personId);
        }

        /// <summary>
        /// Updates the employee basicData["id"], replaces their phone and abnet rows with those given and stores the picture
        /// (with basicData["photo_description"]) when one is given; one transaction.
        /// </summary>
        public bool UpdateAgelgayData(Dictionary<String, String> basicData, DataTable phone, DataTable abnet, Byte[] photo)
        {
            return Change(basicData, phone, true, abnet, photo);
        }

        /// <summary>
        /// As UpdateAgelgayData, but keeps the old phone rows and adds those given.
        /// </summary>
        public bool UpdateAgelgayNewPhone(Dictionary<String, String> data, DataTable phone, DataTable abnet, Byte[] photo)
        {
            return Change(data, phone, false, abnet, photo);
        }

        /// <summary>
        /// Updates the employee basicData["id"] and replaces their abnet rows with those given.
        /// </summary>
        public bool UpdateAgelgayBasicData(Dictionary<String, String> basicData, DataTable abnet)
        {
            return Change(basicData, null, false, abnet, null);
        }

        /// <summary>
        /// Updates the employee address["id"] and replaces their phone rows with those given.
        /// </summary>
        public bool UpdateAgelgayAddressWithPhone(Dictionary<String, String> address, DataTable phone)
        {
            return Change(address, phone, true, null, null);
        }

        public bool UpdateAgelgayAddressWithPhoneChangeInformation(Dictionary<String, String> address, DataTable phone)
        {
            return UpdateAgelgayAddressWithPhone(address, phone);
        }

        /// <summary>
        /// Updates the employee address["id"], keeps their phone rows and adds those given.
        /// </summary>
        public bool UpdateAgelgayAddressWithadditionalPhone(Dictionary<String, String> address, DataTable phone)
        {
            return Change(address, phone, false, null, null);
        }

        public void RemoveAbnetTemhrtoch(int personId)
        {
            DataAccess.Execute("DELETE FROM abnet_temhrt WHERE agelgay_id = @p0", personId);
        }

        public void RemovePhoneAdrees(int personId)
        {
            DataAccess.Execute("DELETE FROM phone_address WHERE agelgay_id = @p0", personId);
        }

        public bool SaveFamilyData(Dictionary<String, String> familyData)
        {
            return DataAccess.Insert("agelgay_family", familyData) > 0;
        }

        public DataTable LoadFamilyInformation()
        {
            return DataAccess.Query(Family + "ORDER BY a.full_name, f.full_name");
        }

        public DataTable LoadFamilyInformation(int familyId)
        {
            return DataAccess.Query(Family + "WHERE f.id = @p0", familyId);
        }

        public bool UpdateFamilyData(Dictionary<String, String> fData)
        {
            return DataAccess.Update("agelgay_family", fData);
        }

        public bool SaveReferenceData(Dictionary<String, String> referenceData, DataTable phones)
        {
            return DataAccess.Transaction(() =>
            {
                long id = DataAccess.Insert("agelgay_reference", referenceData);
                return id > 0 && AddRows("phone_address", phones, "agelgay_reference_id", id);
            });
        }

        public DataTable LoadReferenceInformation()
        {
            return DataAccess.Query(Reference + "ORDER BY a.full_name, r.full_name");
        }

        public DataTable LoadReferenceInformation(int referenceId)
        {
            return DataAccess.Query(Reference + "WHERE r.id = @p0", referenceId);
        }

        public DataTable LoadReferenceAdressData(int refeId)
        {
            return DataAccess.Query("SELECT * FROM phone_address WHERE agelgay_reference_id = @p0", refeId);
        }

        /// <summary>
        /// Updates the reference refrenceDdata["id"]; a "phone" key (with "address") replaces the reference's phone rows.
        /// </summary>
        public bool UpdateReferenceInformation(Dictionary<String, String> refrenceDdata)
        {
            return ChangeReference(refrenceDdata, true);
        }

        /// <summary>
        /// Updates the reference refrenceData["id"]; a "phone" key (with "address") is added to the reference's phone rows.
        /// </summary>
        public bool UpdateReferenceWithNewPhone(Dictionary<String, String> refrenceData)
        {
            return ChangeReference(refrenceData, false);
        }

        public void RemoveReferencePhoneAdrees(int referenceId)
        {
            DataAccess.Execute("DELETE FROM phone_address WHERE agelgay_reference_id = @p0", referenceId);
        }

        public void SetSiraZerfSalary(int ageId, int siraZerf, decimal nSalary)
        {
            DataAccess.Execute("UPDATE agelgay SET agelglot_zerf_id = @p1, salary = @p2 WHERE id = @p0", ageId, siraZerf, (double)nSalary);
        }

        public string GetAgelgaySiraZerf(int agelgayId)
        {
            object zerf = DataAccess.Scalar("SELECT agelglot_zerf_id FROM agelgay WHERE id = @p0", agelgayId);
            return new AgelglotZerfEntity().GetSiraZerfByValue(Convert.ToInt32(zerf));
        }

        /// <summary>
        /// Makes the employee inactive and records the request (smetId) of dismissal, suspension, death or retirement.
        /// </summary>
        public void SetAgelgayActivinessStatus(int agId, int smetId)
        {
            DataAccess.Execute("UPDATE agelgay SET active = 0, smet_id = @p1 WHERE id = @p0", agId, smetId);
        }

        /// <summary>
        /// Lifts the suspension SMETID of the employee: active again, bossId recorded as who lifted it.
        /// </summary>
        public bool UpdateEgedaInfo(int agelgayId, int SMETID, int bossId)
        {
            return DataAccess.Execute("UPDATE agelgay SET active = 1, egeda_lifted_by = @p2 WHERE id = @p0 AND smet_id = @p1", agelgayId, SMETID, bossId);
        }

        public int GetAvailableDays(int agId)
        {
            return Convert.ToInt32(DataAccess.Scalar("SELECT available_days FROM agelgay WHERE id = @p0", agId));
        }

        /// <summary>
        /// True when leave days were already added for the employee in the year of the given date.
        /// </summary>
        public bool LoadAgelgayInformationForAnnualLeaveGeneration(int agelgayId, DateTime year)
        {
            return DataAccess.Scalar("SELECT 1 FROM annual_leave_days WHERE agelgay_id = @p0 AND substr(added_date, 1, 4) = @p1",
                agelgayId, year.ToString("yyyy")) != null;
        }

        /// <summary>
        /// Adds the days to the employee's available days and records the addition, dated today; one transaction.
        /// </summary>
        public void UpdateAnnualLeaveDays(int agelgayId, int numberOfDays, int userId, string comment)
        {
            DataAccess.Transaction(() =>
                DataAccess.Execute("UPDATE agelgay SET available_days = coalesce(available_days, 0) + @p1 WHERE id = @p0", agelgayId, numberOfDays)
                && DataAccess.Execute("INSERT INTO annual_leave_days (agelgay_id, days, user_id, comment, added_date) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    agelgayId, numberOfDays, userId, comment, DateTime.Today));
        }

        public DataTable LoadBossUnconfirmedRecuriments()
        {
            return ByStatus("requested", 0);
        }

        public DataTable LoadBossUnconfirmedRecuriments(int ageId)
        {
            return ByStatus("requested", ageId);
        }

        public DataTable LoaBossUnConfirmedAgelgayInformation(int ageId)
        {
            return LoadBossUnconfirmedRecuriments(ageId);
        }

        public DataTable LoadHRUnconfirmedRecuriments()
        {
            return ByStatus("boss-confirmed", 0);
        }

        public DataTable LoaHRUnconfirmedAgelgayInformation(int ageId)
        {
            return ByStatus("boss-confirmed", ageId);
        }

        /// <summary>
        /// The boss decides a 'requested' row: see RequestSteps.BossDecides.
        /// </summary>
        public bool SendBossRecurementConfirmationData(Dictionary<string, string> bossData)
        {
            return RequestSteps.BossDecides("agelgay", bossData);
        }

        /// <summary>
        /// HR assures a 'boss-confirmed' recruitment: the employee becomes active.
        /// </summary>
        public bool AssureRecurement(string HRName, int ageId, string hrConfirmationDate)
        {
            return HRDecides(HRName, ageId, hrConfirmationDate, "assured", 1);
        }

        /// <summary>
        /// HR turns a 'boss-confirmed' recruitment down.
        /// </summary>
        public bool CancelRecurementRequest(string HRName, int ageId, string hrConfirmationDate)
        {
            return HRDecides(HRName, ageId, hrConfirmationDate, "cancelled", 0);
        }

        private static bool HRDecides(string hrName, int ageId, string date, string status, int active)
        {
            return DataAccess.Execute("UPDATE agelgay SET status = @p3, active = @p4, hr_name = @p0, hr_date = @p2 "
                + "WHERE id = @p1 AND status = 'boss-confirmed'", hrName, ageId, date, status, active);
        }

        /// <summary>
        /// Employees in that status; ageId 0 means all of them.
        /// </summary>
        private static DataTable ByStatus(string status, int ageId)
        {
            return DataAccess.Query(Select + "WHERE a.status = @p0 AND @p1 IN (0, a.id) ORDER BY a.full_name", status, ageId);
        }

        private static long Register(Dictionary<string, string> data, DataTable abnet)
        {
            Dictionary<string, string> row = new Dictionary<string, string>(data);
            row["status"] = "requested";
            row["active"] = "0";
            long id = DataAccess.Insert("agelgay", row);
            return id > 0 && AddRows("abnet_temhrt", abnet, "agelgay_id", id) ? id : 0;
        }

        private bool Change(Dictionary<string, string> data, DataTable phone, bool replacePhones, DataTable abnet, byte[] photo)
        {
            int id = Convert.ToInt32(data.GetValueOrDefault("id"));
            return DataAccess.Transaction(() =>
            {
                if (!DataAccess.Update("agelgay", data)) return false;
                if (replacePhones && phone != null) RemovePhoneAdrees(id);
                if (abnet != null) RemoveAbnetTemhrtoch(id);
                return AddRows("phone_address", phone, "agelgay_id", id) && AddRows("abnet_temhrt", abnet, "agelgay_id", id)
                    && (photo == null || SaveAgelgayPhotoWithDescription(id, data.GetValueOrDefault("photo_description"), photo));
            });
        }

        private bool ChangeReference(Dictionary<string, string> data, bool replace)
        {
            int id = Convert.ToInt32(data.GetValueOrDefault("id"));
            return DataAccess.Transaction(() =>
            {
                if (!DataAccess.Update("agelgay_reference", data)) return false;
                if (!data.ContainsKey("phone")) return true;
                if (replace) RemoveReferencePhoneAdrees(id);
                Dictionary<string, string> phone = new Dictionary<string, string>
                    { ["agelgay_reference_id"] = id.ToString(), ["phone"] = data["phone"], ["address"] = data.GetValueOrDefault("address") };
                return DataAccess.Insert("phone_address", phone) > 0;
            });
        }

        private static bool AddRows(string table, DataTable rows, string owner, long ownerId)
        {
            return rows == null || DataAccess.InsertRows(table, rows, owner, ownerId);
        }
    }
}
