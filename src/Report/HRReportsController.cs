/*
 * Serves HR list reports and letter data by delegating to HRReportEntity. Most reports take a
 * start and an end DateTime. Many come as overload pairs where the second adds a department id
 * ahead of the dates, and each overload calls the entity overload with the same shape. Every
 * method makes its own entity and returns the DataTable unchanged, so reports can be requested in
 * any order and share no state.
 */
using System;
using System.Data;
using BridaRa.RegistrationEntity;
using BridaRa.Report;

namespace ZENNORIA.Report
{
   public class HRReportsController
    {

       /// <summary>
       /// This is the only method here that takes no arguments. It returns the entity's house type
       /// code table.
       /// </summary>
       public DataTable LoadHouseTypeCode()
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadHouseTypeCode();
       }
       /// <summary>
       /// Dates go through unchecked. An endDate before startDate, or two equal dates, reach the
       /// entity as given, and whether the range is inclusive is decided there.
       /// </summary>
       public DataTable LoadEmploryeeListReportWithTme(DateTime startDate, DateTime endDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadEmploryeeListReportWithTme(startDate, endDate);
       }

       /// <summary>
       /// This is the department-filtered sibling of the report above, but it has a different name
       /// rather than being an overload. depId comes first, then the dates.
       /// </summary>
       public DataTable LoadEmploryeeListReportWithDepartment(int depId, DateTime startDate, DateTime endDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadEmploryeeListReportWithDepartment(depId,startDate, endDate);
       }

       public DataTable LoadEEdgetZiwuwurListReport(DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadEEdgetZiwuwurListReport(sDate, eDate);
       }

       /// <summary>
       /// This two-date form and the departementId overload further down call the matching entity
       /// overloads. The department version differs only by the extra leading int.
       /// </summary>
       public DataTable LoadAnnuaLeaveListReport(DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadAnnuaLeaveListReport(sDate, eDate);
       }

       /// <summary>
       /// The wukilina pair follows the same pattern. The three-argument call adds departementId;
       /// with no id, only the plain date range is forwarded.
       /// </summary>
       public DataTable LoadWukilinaReportList(DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadWukilinaReportList( sDate, eDate);
       }

       public DataTable LoadWukilinaReportList(int departementId,DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadWukilinaReportList(departementId, sDate, eDate);
       }

       public DataTable LoadAnnuaLeaveListReport(int departementId,DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadAnnuaLeaveListReport(departementId,sDate, eDate);
       }

       public DataTable LoadYetageduAgelgayochList(DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadYetageduAgelgayochList( sDate, eDate);
       }

       public DataTable LoadYetageduAgelgayochList(int departementId,DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadYetageduAgelgayochList(departementId, sDate, eDate);
       }

       public DataTable LoadYetesenabetuAgelgayochList(DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadYetesenabetuAgelgayochList(sDate, eDate);
       }

       public DataTable LoadYetesenabetuAgelgayochList(int departementId, DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadYetesenabetuAgelgayochList(departementId, sDate, eDate);
       }

       public DataTable LoadTureegnaAgelgayochList(DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadTureegnaAgelgayochList( sDate, eDate);
       }

       public DataTable LoadTureegnaAgelgayochList(int departementId,DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadTureegnaAgelgayochList(departementId, sDate, eDate);
       }

       /// <summary>
       /// No time-of-day trimming happens here. For example, a DateTime of 14:30 in sDate arrives
       /// at the entity as 14:30, not as midnight.
       /// </summary>
       public DataTable LoadDeathList(DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadDeathList( sDate, eDate);
       }

       public DataTable LoadDeathList(int departementId, DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadDeathList(departementId, sDate, eDate);
       }

       /// <summary>
       /// Like the edget ziwuwur list above, the family, reference, abal, abal family and elet
       /// kirstina reports come only in the date-range form, with no department overload.
       /// </summary>
       public DataTable LoadAgelgayFamilyList(DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadAgelgayFamilyList( sDate, eDate);
       }
       public DataTable LoadReferenceListReport(DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadReferenceListReport( sDate, eDate);
       }

       public DataTable LoadSebekaGubaeAbalListReportt(DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadSebekaGubaeAbalListReportt( sDate, eDate);
       }

       public DataTable LoadSebekaGubaeAbalFamilyListReportt(DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadSebekaGubaeAbalFamilyListReportt( sDate, eDate);
       }
       /// <summary>
       /// Forwards to the entity's LoadLoadEletKirstinaList, which carries the same doubled name.
       /// </summary>
       public DataTable LoadLoadEletKirstinaList(DateTime sDate, DateTime eDate)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadLoadEletKirstinaList( sDate, eDate);
       }

       /// <summary>
       /// Takes one employeeId instead of dates. The table it returns is the entity's letter data
       /// for that employee.
       /// </summary>
       public DataTable LoadEmployeInformationForLetter(int employeeId)
       {
           HRReportEntity hrReportEntity = new HRReportEntity();
           return hrReportEntity.LoadEmployeInformationForLetter(employeeId);
       }
        /// <summary>
        /// //loade all nsubstituted or replaced emplployee list
        /// </summary>
        /// <param name="sDate"></param>
        /// <param name="eDate"></param>
        /// <returns></returns>
        public DataTable LoadAllEmploryeeListReportWithTme(DateTime sDate, DateTime eDate)
        {
            // Calls the entity's LoadAllEmploryeeListReportWithTme. That is a separate method from
            // LoadEmploryeeListReportWithTme, which is used near the top.
            HRReportEntity hrReportEntity = new HRReportEntity();
            return hrReportEntity.LoadAllEmploryeeListReportWithTme(sDate, eDate);
        }
        /// <summary>
        /// loade all substituted or replaced emplployee list with department
        /// </summary>
        /// <param name="sDate"></param>
        /// <param name="eDate"></param>
        /// <returns></returns>
        public DataTable LoadAllEmploryeeListReportWithTme(int departementId, DateTime sDate, DateTime eDate)
        {
            // The department overload forwards departementId first and then both dates, matching
            // the entity's three-argument form.
            HRReportEntity hrReportEntity = new HRReportEntity();
            return hrReportEntity.LoadAllEmploryeeListReportWithTme(departementId, sDate, eDate);
        }
    }
}
