using System;
using System.Data;
using System.Linq;
using Xunit;
using ZENNORIA.FinancialControllers;
using ZENNORIA.LookUpControllers;
using ZENNORIA.RegistrationControllers.AssetControllers;
using ZENNORIA.Report;

namespace ZENNORIA.Tests;

public class ReportTests : Database
{
    private static readonly DateTime From = new(2024, 1, 1), To = new(2024, 1, 31);
    private const string Before = "2023-12-31", First = "2024-01-01", Mid = "2024-01-15", Last = "2024-01-31", After = "2024-02-01";

    /// <summary>Saves each row, its values split at spaces.</summary>
    private static void Save(Func<string[], bool> save, params string[] rows)
    {
        foreach (string r in rows) Assert.True(save(r.Split(' ')));
    }

    /// <summary>Asserts a column's values, in any order.</summary>
    private static void Has(DataTable t, string column, params string[] values) =>
        Assert.Equal(values, t.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[column])).OrderBy(s => s));

    [Fact]
    public void HoldingsInRangeBothEndsIncluded()
    {
        YizotaInformationController y = new();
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
        string[] rows = { "1 1 " + First, "2 2 " + Last, "3 1 " + After, "4 1 " + Mid };
        Save(v => kifya.SavaKifyaData(Row("payer", v[0], "kifya_name_id", v[1], "kifya_date", v[2])), rows);
        Save(v => wochi.SaveLiyuLiyuWochi(Row("requester", v[0], "kifya_name_id", v[1], "wochi_date", v[2])), rows);
        Save(v => wochi.SendBossWochiConfirmationData(Row("id", v[0], "decision", "confirmed")) && (v[0] == "4" || kifya.AssureWochiProcess(int.Parse(v[0]), 7, First)), "1", "2", "3", "4");
        FinanceReportController r = new();
        Has(r.LoaGebiListReport(From, To), "payer", "1", "2", "4");
        Has(r.LoaGebiListReport(1, From, To), "payer", "1", "4");
        Has(r.LoadWochiListReport(From, To), "requester", "1", "2");
        Has(r.LoadWochiListReport(2, From, To), "kifya_name_name", "Gift");
    }

    [Fact]
    public void HousesByTypeAndRentState()
    {
        HouseController h = new();
        Save(v => h.SaveHouseData(Row("code", v[0], "house_type_id", v[1], "for_rent", v[2], "registration_date", v[3])),
            "H1 1 1 " + First, "H2 1 1 " + Last, "H3 1 0 " + Mid, "H4 2 1 " + Mid, "H5 1 1 " + After);
        h.SetRentHousStatus("H1");
        h.SetRentHousStatus("H5");
        HouseListReportsController r = new();
        Has(r.LoadHouseInformationListReport(From, To), "code", "H1", "H2", "H3", "H4");
        Has(r.LoadHouseInformationListReport(1, From, To), "code", "H1", "H2", "H3");
        Has(r.LoadRentedHouseInformationListReport(From, To), "code", "H1");
        Has(r.LoadUnRentedHouseInformationListReport(From, To), "code", "H2", "H4");
        Has(r.LoadAllRentTypeHouseInformationListReport(From, To), "code", "H1", "H2", "H4");
    }

    [Fact]
    public void MaterialsAndTransactionsByTypeSourceAndKind()
    {
        QusaquseInformationController q = new();
        Asset_Wuset_Kiray_Sitota_Shiyach_Controller t = new();
        Save(v => q.SaveQuseData(Row("code", v[0], "quse_type_name_id", v[1], "source_type", v[2], "registration_date", v[3])),
            "M1 1 1 " + First, "M2 1 2 " + Last, "M3 2 1 " + Mid, "M4 1 1 " + After);
        Save(v => t.SaveTransactionData(Row("reason", v[0], "kind", v[1], "qusaquse_id", v[2], "request_date", v[3])),
            "T1 1 1 " + First, "T2 2 3 " + Last, "T3 1 3 " + Mid, "T4 1 1 " + After);
        QusaquseListReportController r = new();
        Has(r.LoadQusaquseListInformationListReport(From, To), "code", "M1", "M2", "M3");
        Has(r.LoadQusaquseListInformationListReportWithSourceType(1, From, To), "code", "M1", "M3");
        Has(r.LoadQusaquseListInformationListReportWithType(1, From, To), "code", "M1", "M2");
        Has(r.LoadQusaquseListInformationListReportWithQUSEType(2, From, To), "code", "M3");
        Has(r.LoadQusaquseListInformationListReportWithSourceANdType(1, 1, From, To), "code", "M1");
        Has(r.LoadQusaquseTransactionListInformationListReport(From, To), "reason", "T1", "T2", "T3");
        Has(r.LoadQusaquseTransactionListInformationListReportWithTRANSACTIONType(1, From, To), "reason", "T1", "T3");
        Has(r.LoadQusaquseListInformationListReportWithTransactionQuseTypeAndTransType(2, 0, From, To), "reason", "T2", "T3");
        Has(r.LoadQusaquseListInformationListReportWithTransactionQuseTypeAndTransType(2, 1, From, To), "reason", "T3");
    }
}
