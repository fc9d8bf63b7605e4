using System;
using System.Data;
using BridaRa.RegistrationEntities.HumanResourceEntities;
using BridaRa.RegistrationEntity;

namespace BridaRa.Report
{
    /// <summary>
    /// Staff and church-register lists over a range of the record's own date, both ends included. A departementId (or depId)
    /// narrows a list to the employees of that department (agelglot_zerf_id); 0 for every department.
    /// </summary>
    public class HRReportEntity
    {
        public DataTable LoadHouseTypeCode()
        {
            return new HouseTypeEntity().LoadHouseTypeData();
        }

        public DataTable LoadEmploryeeListReportWithTme(DateTime startDate, DateTime endDate)
        {
            return LoadEmploryeeListReportWithDepartment(0, startDate, endDate);
        }

        /// <summary>
        /// Active employees whose recruitment was assured, by recruitment_date.
        /// </summary>
        public DataTable LoadEmploryeeListReportWithDepartment(int depId, DateTime startDate, DateTime endDate)
        {
            return Employees("AND a.active = 1 ", depId, startDate, endDate);
        }

        public DataTable LoadAllEmploryeeListReportWithTme(DateTime sDate, DateTime eDate)
        {
            return LoadAllEmploryeeListReportWithTme(0, sDate, eDate);
        }

        /// <summary>
        /// Employees whose recruitment was assured, active or not, by recruitment_date.
        /// </summary>
        public DataTable LoadAllEmploryeeListReportWithTme(int departementId, DateTime sDate, DateTime eDate)
        {
            return Employees("", departementId, sDate, eDate);
        }

        /// <summary>
        /// Assured promotions and transfers.
        /// </summary>
        public DataTable LoadEEdgetZiwuwurListReport(DateTime sDate, DateTime eDate)
        {
            return Requests("edget_ziwuwur", "= 'assured' ", 0, 0, sDate, eDate);
        }

        public DataTable LoadAnnuaLeaveListReport(DateTime sDate, DateTime eDate)
        {
            return LoadAnnuaLeaveListReport(0, sDate, eDate);
        }

        /// <summary>
        /// Leaves assured, in force or returned.
        /// </summary>
        public DataTable LoadAnnuaLeaveListReport(int departementId, DateTime sDate, DateTime eDate)
        {
            return Requests("annual_leave", "IN ('assured', 'returned') ", 0, departementId, sDate, eDate);
        }

        public DataTable LoadWukilinaReportList(DateTime sDate, DateTime eDate)
        {
            return LoadWukilinaReportList(0, sDate, eDate);
        }

        /// <summary>
        /// Assured representations.
        /// </summary>
        public DataTable LoadWukilinaReportList(int departementId, DateTime sDate, DateTime eDate)
        {
            return Requests("wukilina", "= 'assured' ", 0, departementId, sDate, eDate);
        }

        public DataTable LoadYetageduAgelgayochList(DateTime sDate, DateTime eDate)
        {
            return LoadYetageduAgelgayochList(0, sDate, eDate);
        }

        public DataTable LoadYetageduAgelgayochList(int departementId, DateTime sDate, DateTime eDate)
        {
            return Smet(2, departementId, sDate, eDate);
        }

        public DataTable LoadYetesenabetuAgelgayochList(DateTime sDate, DateTime eDate)
        {
            return LoadYetesenabetuAgelgayochList(0, sDate, eDate);
        }

        public DataTable LoadYetesenabetuAgelgayochList(int departementId, DateTime sDate, DateTime eDate)
        {
            return Smet(1, departementId, sDate, eDate);
        }

        public DataTable LoadTureegnaAgelgayochList(DateTime sDate, DateTime eDate)
        {
            return LoadTureegnaAgelgayochList(0, sDate, eDate);
        }

        public DataTable LoadTureegnaAgelgayochList(int departementId, DateTime sDate, DateTime eDate)
        {
            return Smet(4, departementId, sDate, eDate);
        }

        public DataTable LoadDeathList(DateTime sDate, DateTime eDate)
        {
            return LoadDeathList(0, sDate, eDate);
        }

        public DataTable LoadDeathList(int departementId, DateTime sDate, DateTime eDate)
        {
            return Smet(3, departementId, sDate, eDate);
        }

        public DataTable LoadAgelgayFamilyList(DateTime sDate, DateTime eDate)
        {
            return Dated("SELECT f.*, a.full_name AS agelgay_name, r.name AS family_relationship_name FROM agelgay_family f LEFT JOIN agelgay a ON a.id = f.agelgay_id "
                + "LEFT JOIN family_relationship r ON r.id = f.family_relationship_id", "f.registration_date", "", sDate, eDate, 0, 0);
        }

        public DataTable LoadReferenceListReport(DateTime sDate, DateTime eDate)
        {
            return Dated("SELECT r.*, a.full_name AS agelgay_name FROM agelgay_reference r LEFT JOIN agelgay a ON a.id = r.agelgay_id", "r.registration_date", "", sDate, eDate, 0, 0);
        }

        public DataTable LoadSebekaGubaeAbalListReportt(DateTime sDate, DateTime eDate)
        {
            return Dated("SELECT * FROM sebeka_gubae_abal", "registration_date", "", sDate, eDate, 0, 0);
        }

        /// <summary>
        /// The families of the council members registered in the range.
        /// </summary>
        public DataTable LoadSebekaGubaeAbalFamilyListReportt(DateTime sDate, DateTime eDate)
        {
            return Dated("SELECT f.*, a.full_name AS sebeka_gubae_abal_name, r.name AS family_relationship_name FROM sebeka_gubae_abal_family f "
                + "JOIN sebeka_gubae_abal a ON a.id = f.sebeka_gubae_abal_id LEFT JOIN family_relationship r ON r.id = f.family_relationship_id",
                "a.registration_date", "", sDate, eDate, 0, 0);
        }

        /// <summary>
        /// Baptisms by baptism_date.
        /// </summary>
        public DataTable LoadLoadEletKirstinaList(DateTime sDate, DateTime eDate)
        {
            return Dated("SELECT * FROM elet_kirstina", "baptism_date", "", sDate, eDate, 0, 0);
        }

        public DataTable LoadEmployeInformationForLetter(int employeeId)
        {
            return new AgelgayInformationEntity().LoaAgelgayInformationForLetter(employeeId);
        }

        private static DataTable Employees(string condition, int depId, DateTime sDate, DateTime eDate)
        {
            return Dated("SELECT a.*, z.name AS agelglot_zerf_name FROM agelgay a LEFT JOIN agelglot_zerf z ON z.id = a.agelglot_zerf_id", "a.recruitment_date",
                "AND a.status = 'assured' AND @p2 IN (0, a.agelglot_zerf_id) " + condition, sDate, eDate, depId, 0);
        }

        /// <summary>
        /// Assured requests (sinbet_egeda_mot_tureta) of that type: 1 dismissal, 2 suspension, 3 death, 4 retirement.
        /// </summary>
        private static DataTable Smet(int type, int depId, DateTime sDate, DateTime eDate)
        {
            return Requests("sinbet_egeda_mot_tureta", "= 'assured' AND r.type = @p3 ", type, depId, sDate, eDate);
        }

        /// <summary>
        /// Requests of the table by request_date, with the employee's name and department name; status is the SQL that follows
        /// r.status (it may use the type as @p3).
        /// </summary>
        private static DataTable Requests(string table, string status, int type, int depId, DateTime sDate, DateTime eDate)
        {
            return Dated("SELECT r.*, a.full_name AS agelgay_name, z.name AS agelglot_zerf_name FROM " + table + " r JOIN agelgay a ON a.id = r.agelgay_id "
                + "LEFT JOIN agelglot_zerf z ON z.id = a.agelglot_zerf_id", "r.request_date", "AND @p2 IN (0, a.agelglot_zerf_id) AND r.status " + status,
                sDate, eDate, depId, type);
        }

        /// <summary>
        /// Rows of the select whose date column is in the range and that meet the condition (which may use @p2 and @p3).
        /// </summary>
        private static DataTable Dated(string select, string date, string condition, DateTime sDate, DateTime eDate, int p2, int p3)
        {
            return DataAccess.Query(select + " WHERE date(" + date + ") BETWEEN @p0 AND @p1 " + condition + "ORDER BY " + date, sDate, eDate, p2, p3);
        }
    }
}
