using System;
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntities.AllocationEntities
{
    /// <summary>
    /// Appointments and dismissals (shumet_shiret): an employee appointed (appointed 1) to, or removed (0) from, an appointment type on shumet_date.
    /// </summary>
    public class ShumetShiretEnitity
    {
        private const string Select = "SELECT s.*, a.full_name AS agelgay_name, t.name AS agelglot_shumet_name ";
        private const string From = "FROM shumet_shiret s LEFT JOIN agelgay a ON a.id = s.agelgay_id LEFT JOIN agelglot_shumet t ON t.id = s.agelglot_shumet_id ";

        public DataTable LoadAgelglotShumetData()
        {
            return DataAccess.Query(Select + From + "ORDER BY s.shumet_date");
        }

        public bool SaveShumetData(Dictionary<string, string> ShumetData)
        {
            return DataAccess.Insert("shumet_shiret", ShumetData) > 0;
        }

        public bool UpdateShumetData(Dictionary<string, string> ShumetData)
        {
            return DataAccess.Update("shumet_shiret", ShumetData);
        }

        public DataTable LoadAgelglotShumetData(int shumetId)
        {
            return DataAccess.Query(Select + From + "WHERE s.id = @p0", shumetId);
        }

        /// <summary>
        /// The record with the employee's gender, birth and recruitment dates, salary and department (agelglot_zerf_name).
        /// </summary>
        public DataTable LoadAgelgayShumetLetter(int shumetId)
        {
            return DataAccess.Query(Select + ", a.gender, a.birth_date, a.recruitment_date, a.salary, z.name AS agelglot_zerf_name " + From
                + "LEFT JOIN agelglot_zerf z ON z.id = a.agelglot_zerf_id WHERE s.id = @p0", shumetId);
        }

        public DataTable ShumetShiretListReport(DateTime sDate, DateTime eDate)
        {
            return ShumetShiretListReport(0, sDate, eDate);
        }

        /// <summary>
        /// Records dated from sDate to eDate, both included, of the type typeId (0: every type).
        /// </summary>
        public DataTable ShumetShiretListReport(int typeId, DateTime sDate, DateTime eDate)
        {
            return DataAccess.Query(Select + From + "WHERE @p0 IN (0, s.agelglot_shumet_id) AND date(s.shumet_date) BETWEEN @p1 AND @p2 ORDER BY s.shumet_date",
                typeId, sDate, eDate);
        }
    }
}
