/*
 * Builds allocation reports in SQL: the post list joins each allocation to its posts, its employee
 * and each post's name, and both list methods filter by date with an optional id where 0 means no
 * filter.
 */
using System;
using System.Data;

namespace BridaRa.Report
{
    /// <summary>
    /// Regular allocations, one row per service post, and houses given to staff; ranges filter allocation_date, both ends included.
    /// </summary>
    public class AllocationReportEntity
    {
        /// <summary>
        /// The inner JOIN on medebegna_zewotir_medib drops allocations without posts and repeats an
        /// allocation once per post, so two posts give two rows.
        /// </summary>
        private const string Posts = "SELECT m.*, p.agelglot_medib_id, a.full_name AS agelgay_name, d.name AS agelglot_medib_name FROM medebegna_zewotir m "
            + "JOIN medebegna_zewotir_medib p ON p.medebegna_zewotir_id = m.id LEFT JOIN agelgay a ON a.id = m.agelgay_id "
            + "LEFT JOIN agelglot_medib d ON d.id = p.agelglot_medib_id ";

        public DataTable LoadAllocationList(DateTime startDate, DateTime endDate)
        {
            return LoadAllocationList(0, startDate, endDate);
        }

        /// <summary>
        /// To the post (agelglot_medib_id) medibName; 0 for every post.
        /// </summary>
        public DataTable LoadAllocationList(int medibName, DateTime startDate, DateTime endDate)
        {
            // date() drops the time, so a row at 15:00 on endDate still counts; with medibName 0
            // the IN test passes for every row, with 3 only for post 3.
            return DataAccess.Query(Posts + "WHERE date(m.allocation_date) BETWEEN @p0 AND @p1 AND @p2 IN (0, p.agelglot_medib_id) ORDER BY m.allocation_date",
                startDate, endDate, medibName);
        }

        public DataTable YetemedebubachewAgelglotoch(int medibId)
        {
            // No date filter here: every allocation to that post, sorted by employee name.
            return DataAccess.Query(Posts + "WHERE p.agelglot_medib_id = @p0 ORDER BY a.full_name", medibId);
        }

        public DataTable LoadHouseAllocationList(DateTime startDate, DateTime endDate)
        {
            return LoadHouseAllocationList(0, startDate, endDate);
        }

        /// <summary>
        /// Of the house type type; 0 for every type.
        /// </summary>
        public DataTable LoadHouseAllocationList(int type, DateTime startDate, DateTime endDate)
        {
            // When the house or its type is missing, house_type_id is null, so such rows appear
            // only for type 0.
            return DataAccess.Query("SELECT o.*, a.full_name AS agelgay_name, h.code AS house_code, h.house_type_id, t.name AS house_type_name "
                + "FROM office_home_allocation o LEFT JOIN agelgay a ON a.id = o.agelgay_id LEFT JOIN house h ON h.id = o.house_id "
                + "LEFT JOIN house_type t ON t.id = h.house_type_id WHERE date(o.allocation_date) BETWEEN @p0 AND @p1 AND @p2 IN (0, h.house_type_id) "
                + "ORDER BY o.allocation_date", startDate, endDate, type);
        }
    }
}
