/*
 * Seeds records dated on both sides of a one-month window and checks that each report returns only
 * the rows inside it, with both ends included, and applies its extra filters by type, source,
 * state, department, post or parent. Rows are written as space-separated strings, which Save
 * splits and passes to a lambda that calls a controller. Has compares one column of a report with
 * the expected values after sorting, so the order of report rows is never asserted. Records are
 * often named after their own date or a small number, so the expected values show which seeds fall
 * inside From to To. Several reports list only rows that passed a boss confirmation and an assure
 * step, so the seeding performs those steps in that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZENNORIA.AllocationControllers;
using ZENNORIA.FinancialControllers;
using ZENNORIA.LookUpControllers;
using ZENNORIA.RegistrationController;
using ZENNORIA.RegistrationControllers.AssetControllers;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Report;

namespace ZENNORIA.Tests;

public class ReportTests : Database
{
    /// <summary>
    /// Every report gets the window From to To. Before and After lie one day outside it, First and
    /// Last are its two ends, and Mid lies inside.
    /// </summary>
    private static readonly DateTime From = new(2024, 1, 1), To = new(2024, 1, 31);
    private const string Before = "2023-12-31", First = "2024-01-01", Mid = "2024-01-15", Last = "2024-01-31", After = "2024-02-01";

    /// <summary>Saves each row, its values split at spaces.</summary>
    private static void Save(Func<string[], bool> save, params string[] rows)
    {
        // Every save must return true, so a seed that fails stops the test at that point instead
        // of showing up later as a missing report row.
        foreach (string r in rows) Assert.True(save(r.Split(' ')));
    }

    /// <summary>Asserts a column's values, in any order.</summary>
    private static void Has(DataTable t, string column, params string[] values) =>
        Assert.Equal(values, t.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[column])).OrderBy(s => s));

    [Fact]
    public void HoldingsInRangeBothEndsIncluded()
    {
        YizotaInformationController y = new();
        // Each holding is named after its registration date, so only the First and Last rows may
        // come back: both ends are included and the days next to them are left out.
        Save(v => y.SaveYizotaData(Row("name", v[0], "registration_date", v[0])), Before, First, Last, After);
        Has(new YozotaBotawochListReportController().LoadYizotaBotawochInformationListReport(From, To), "name", First, Last);
    }

    [Fact]
    public void FinanceListsPaymentsAndAssuredExpensesByName()
    {
        KifyaNamesController names = new();
        LiyuLiyuKifyawochController kifya = new();
        LiyuliyuWochiwochController wochi = new();
        Save(v => names.SaveKifyaNamesData(Row("name", v[0])), "Tithe", "Gift");
        // Each row holds a payer or requester label, a kifya_name_id and a date, and the same rows
        // seed both payments and wochi requests.
        string[] rows = { "1 1 " + First, "2 2 " + Last, "3 1 " + After, "4 1 " + Mid };
        Save(v => kifya.SavaKifyaData(Row("payer", v[0], "kifya_name_id", v[1], "kifya_date", v[2])), rows);
        Save(v => wochi.SaveLiyuLiyuWochi(Row("requester", v[0], "kifya_name_id", v[1], "wochi_date", v[2])), rows);
        // Every request is confirmed. Because || short-circuits, request 4 skips
        // AssureWochiProcess: it stays in the payment report but is missing from the wochi report.
        // Request 3 is assured but dated After.
        Save(v => wochi.SendBossWochiConfirmationData(Row("id", v[0], "decision", "confirmed")) && (v[0] == "4" || kifya.AssureWochiProcess(int.Parse(v[0]), 7, First)), "1", "2", "3", "4");
        FinanceReportController r = new();
        // Payments inside the window are those of payers 1, 2 and 4; payer 3 is dated After.
        Has(r.LoaGebiListReport(From, To), "payer", "1", "2", "4");
        // With kifya_name_id 1 the list keeps payers 1 and 4; payer 2 uses name 2.
        Has(r.LoaGebiListReport(1, From, To), "payer", "1", "4");
        // Wochi rows must be both assured and inside the window, which leaves only 1 and 2.
        Has(r.LoadWochiListReport(From, To), "requester", "1", "2");
        // Filtering by name 2 leaves request 2, and the report joins that name in as
        // kifya_name_name.
        Has(r.LoadWochiListReport(2, From, To), "kifya_name_name", "Gift");
    }

    [Fact]
    public void HousesByTypeAndRentState()
    {
        HouseController h = new();
        // Fields are code, house_type_id, for_rent and date; H5 is the only house outside the
        // window.
        Save(v => h.SaveHouseData(Row("code", v[0], "house_type_id", v[1], "for_rent", v[2], "registration_date", v[3])),
            "H1 1 1 " + First, "H2 1 1 " + Last, "H3 1 0 " + Mid, "H4 2 1 " + Mid, "H5 1 1 " + After);
        // Only H1 and H5 are marked as rented, and H5 lies after the window.
        h.SetRentHousStatus("H1");
        h.SetRentHousStatus("H5");
        HouseListReportsController r = new();
        Has(r.LoadHouseInformationListReport(From, To), "code", "H1", "H2", "H3", "H4");
        // Type 1 leaves H1 to H3; H4 is type 2.
        Has(r.LoadHouseInformationListReport(1, From, To), "code", "H1", "H2", "H3");
        Has(r.LoadRentedHouseInformationListReport(From, To), "code", "H1");
        // This report lists houses that are offered for rent but not rented: H3 drops out because
        // for_rent is 0, and H1 because it is rented.
        Has(r.LoadUnRentedHouseInformationListReport(From, To), "code", "H2", "H4");
        // Every for_rent house inside the window is listed whatever its rented state, which gives
        // H1, H2 and H4.
        Has(r.LoadAllRentTypeHouseInformationListReport(From, To), "code", "H1", "H2", "H4");
    }

    [Fact]
    public void MaterialsAndTransactionsByTypeSourceAndKind()
    {
        QusaquseInformationController q = new();
        Asset_Wuset_Kiray_Sitota_Shiyach_Controller t = new();
        // Materials are code, quse_type_name_id, source_type and date; transactions are reason,
        // kind, qusaquse_id and date. T2 and T3 point at material 3, and T1 and T4 point at
        // material 1.
        Save(v => q.SaveQuseData(Row("code", v[0], "quse_type_name_id", v[1], "source_type", v[2], "registration_date", v[3])),
            "M1 1 1 " + First, "M2 1 2 " + Last, "M3 2 1 " + Mid, "M4 1 1 " + After);
        Save(v => t.SaveTransactionData(Row("reason", v[0], "kind", v[1], "qusaquse_id", v[2], "request_date", v[3])),
            "T1 1 1 " + First, "T2 2 3 " + Last, "T3 1 3 " + Mid, "T4 1 1 " + After);
        QusaquseListReportController r = new();
        Has(r.LoadQusaquseListInformationListReport(From, To), "code", "M1", "M2", "M3");
        // Source 1 gives M1 and M3; type 1 gives M1 and M2; M4 is always left out because it is
        // dated After.
        Has(r.LoadQusaquseListInformationListReportWithSourceType(1, From, To), "code", "M1", "M3");
        Has(r.LoadQusaquseListInformationListReportWithType(1, From, To), "code", "M1", "M2");
        Has(r.LoadQusaquseListInformationListReportWithQUSEType(2, From, To), "code", "M3");
        // With both source and type set to 1, only M1 matches.
        Has(r.LoadQusaquseListInformationListReportWithSourceANdType(1, 1, From, To), "code", "M1");
        Has(r.LoadQusaquseTransactionListInformationListReport(From, To), "reason", "T1", "T2", "T3");
        // Kind 1 inside the window leaves T1 and T3; T4 is dated After.
        Has(r.LoadQusaquseTransactionListInformationListReportWithTRANSACTIONType(1, From, To), "reason", "T1", "T3");
        // The first argument filters on the type of the linked material: M3 is type 2, so T2 and
        // T3 match. With kind 0 no kind filter applies, and with kind 1 only T3 is left.
        Has(r.LoadQusaquseListInformationListReportWithTransactionQuseTypeAndTransType(2, 0, From, To), "reason", "T2", "T3");
        Has(r.LoadQusaquseListInformationListReportWithTransactionQuseTypeAndTransType(2, 1, From, To), "reason", "T3");
    }

    /// <summary>Employees 1-5 (named by id): 5 is not assured; then ends of service, promotions, leaves, family and registers.</summary>
    [Fact]
    public void StaffReportsByStateTypeDepartmentAndRange()
    {
        new AgelglotZerfController().SaveAgelgilotzerfData(Row("name", "Choir"));
        AgelgayInformationController hr = new();
        // Employees are named by their ids 1 to 5. Employee 2 is placed in department 2, which is
        // never saved. Employee 5 skips confirmation and assure, so it should appear in no report.
        Save(v => hr.SaveAgelgayBasicData(Row("full_name", v[0], "agelglot_zerf_id", v[1], "recruitment_date", v[2]), null) && (v[0] == "5"
            || hr.SendBossRecurementConfirmationData(Row("id", v[0], "decision", "confirmed")) && hr.AssureRecurement("H", int.Parse(v[0]), First)),
            "1 1 " + First, "2 2 " + Last, "3 1 " + Mid, "4 1 " + After, "5 1 " + Mid);
        Sinbet_Egeda_Mot_Tureta_Controller sm = new();
        // Request rows 1 to 4 have types 1, 2, 3 and 4 and lie inside the window. Row 5 is type 4
        // but dated After, and row 6 is type 1 but is never confirmed, because the next step
        // handles only rows 1 to 5.
        Save(v => sm.SaveData(Row("agelgay_id", v[0], "type", v[1], "request_date", v[2])), "4 1 " + First, "4 2 " + Mid, "2 3 " + Last, "4 4 " + Mid, "3 4 " + After, "1 1 " + Mid);
        Save(v => sm.SendBossConfirmationData(Row("id", v[0], "decision", "confirmed")) && sm.AssureSMEData("H", First, int.Parse(v[0])), "1", "2", "3", "4", "5");
        EdgetZiwuwurController ez = new();
        // Change request 2 is dated After, and request 3 is saved but never confirmed or assured.
        Save(v => ez.SaveEdgetZiwuwurData(Row("agelgay_id", v[0], "request_date", v[1])), "1 " + First, "2 " + After, "3 " + Mid);
        Save(v => ez.SendBossEdgetZiwuwuwrConfirmationData(Row("id", v[0], "decision", "confirmed")) && ez.AssureEdgetZiwuwuwr(Row("id", v[0])), "1", "2");
        AnnualLeaveController al = new();
        Save(v => al.SaveAnnualLeaveData(Row("agelgay_id", v[0], "request_date", v[1]), 1), "1 " + First, "2 " + Last, "1 " + After, "3 " + Mid);
        // Each entry is a leave id followed by an employee id. Leave 4 is never assured, leave 3
        // is dated After, and leave 1 is then marked as returned.
        Save(v => al.SendBossAnnuaLeaveConfirmationData(Row("id", v[0], "decision", "confirmed")) && al.AssureAnnualLeave(Row("id", v[0]), int.Parse(v[1])), "1 1", "2 2", "3 1");
        Assert.True(al.AssureReturn(1, Last, 1));
        SebekaGubaeAbalInformationController sg = new();
        EletKirstinaInformationController k = new();
        Save(v =>
        {
            // Each seed is named after its date and shares this one dictionary across five saves,
            // so every family, reference and register report must list exactly First and Last.
            Dictionary<string, string> d = Row("agelgay_id", "1", "sebeka_gubae_abal_id", v[1], "full_name", v[0], "registration_date", v[0], "baptism_date", v[0]);
            return hr.SaveFamilyData(d) && hr.SaveReferenceData(d, null) && sg.SavaSebekaGubaeAbalBasicData(d) && sg.SaveFamilyData(d) && k.SaveKirstinaData(d, null);
        }, Before + " 1", First + " 2", Last + " 3", After + " 4");
        HRReportsController r = new();
        // Only employee 1 is listed: 2 and 4 have assured requests from rows 1 to 4, 3 has the
        // assured row 5, and 5 was never assured.
        Has(r.LoadEmploryeeListReportWithTme(From, To), "full_name", "1");
        // Unlike the list above, this list ignores those requests and keeps every assured recruit
        // inside the window; the overload with 1 drops employee 2, which belongs to department 2.
        Has(r.LoadAllEmploryeeListReportWithTme(From, To), "full_name", "1", "2", "3");
        Has(r.LoadAllEmploryeeListReportWithTme(1, From, To), "full_name", "1", "3");
        // The id column holds request rows: rows 1, 2 and 4 come back from their lists. Row 3 is
        // returned by LoadDeathList with 2 but not with 1, while rows 5 and 6 are left out by date
        // or by missing assure.
        Has(r.LoadYetesenabetuAgelgayochList(From, To), "id", "1");
        Has(r.LoadYetageduAgelgayochList(From, To), "id", "2");
        Has(r.LoadDeathList(2, From, To), "id", "3");
        Has(r.LoadDeathList(1, From, To), "id");
        Has(r.LoadTureegnaAgelgayochList(From, To), "id", "4");
        Has(r.LoadEEdgetZiwuwurListReport(From, To), "id", "1");
        // Leave 1 is still listed after its return; leave 3 falls outside the window and leave 4
        // was never assured.
        Has(r.LoadAnnuaLeaveListReport(From, To), "id", "1", "2");
        Has(r.LoadAnnuaLeaveListReport(1, From, To), "agelgay_name", "1");
        foreach (DataTable t in new[] { r.LoadAgelgayFamilyList(From, To), r.LoadReferenceListReport(From, To), r.LoadSebekaGubaeAbalListReportt(From, To),
            r.LoadSebekaGubaeAbalFamilyListReportt(From, To), r.LoadLoadEletKirstinaList(From, To) }) Has(t, "full_name", First, Last);
        // The letter for employee 1 joins in the department name.
        Assert.Equal("Choir", r.LoadEmployeInformationForLetter(1).Rows[0]["agelglot_zerf_name"]);
    }

    [Fact]
    public void AllocationsPerPostAndHousesByTypeInRange()
    {
        AgelgayInformationController hr = new();
        MedebegnaZewotirAllocationController m = new();
        HouseController h = new();
        OfficeHomeAllocationsControllers o = new();
        // House types Villa and Flat and posts Choir and Deacon are saved in pairs, so Villa and
        // Choir are both 1.
        Save(v => new HouseTypeController().SaveHouseTypeData(Row("name", v[0])) && new AgelelglotMedibController().SaveAgelgilotMedibData(Row("name", v[1])), "Villa Choir", "Flat Deacon");
        // Builds a one-column table with one agelglot_medib_id row per post id.
        static DataTable Posts(string[] ids)
        {
            DataTable t = new();
            t.Columns.Add("agelglot_medib_id");
            foreach (string id in ids) t.Rows.Add(id);
            return t;
        }
        // Each row is the employee, the allocation date, the house type and then the post ids,
        // which the v[3..] slice takes. Employee 1 holds posts 1 and 2, employee 2 holds post 2,
        // and employee 3, dated After, holds post 1. Each employee gets its own house with the
        // same number.
        Save(v => hr.SaveAgelgayBasicData(Row("full_name", v[0]), null) && h.SaveHouseData(Row("code", "H" + v[0], "house_type_id", v[2], "for_rent", "0"))
            && o.SaveAlloacatedHouseData(Row("agelgay_id", v[0], "house_id", v[0], "allocation_date", v[1]))
            && m.SaveMedebegnaAgelgayData(Row("agelgay_id", v[0], "allocation_date", v[1]), Posts(v[3..])), "1 " + First + " 1 1 2", "2 " + Last + " 2 2", "3 " + After + " 1 1");
        AllocationListReportController r = new();
        // There is one row per post, so employee 1 appears twice; employee 3 falls outside the
        // window.
        Has(r.LoadAllocationList(From, To), "agelgay_name", "1", "1", "2");
        Has(r.LoadAllocationList(2, From, To), "agelgay_name", "1", "2");
        Has(r.LoadAllocationList(1, From, To), "agelglot_medib_name", "Choir");
        // This list has no date filter, so employee 3 is listed for post 1 even though its
        // allocation is dated after the window.
        Has(r.YetemedebubachewAgelglotoch(1), "agelgay_name", "1", "3");
        // Only houses allocated inside the window are listed, and the overload with type 1 keeps
        // only the Villa house.
        Has(r.LoadHouseAllocationList(From, To), "house_code", "H1", "H2");
        Has(r.LoadHouseAllocationList(1, From, To), "house_type_name", "Villa");
        Has(new HRReportsController().LoadHouseTypeCode(), "name", "Flat", "Villa");
    }
}
