/*
 * Checks the appointment, report, post allocation and house allocation controllers, running on the
 * Database base class, from which Row and Id come. Each test creates its own lookup rows and
 * employees, then asserts on the names read back, so the order of the results matters.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZENNORIA.AllocationControllers;
using ZENNORIA.LookUpControllers;
using ZENNORIA.RegistrationControllers.AssetControllers;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.Tests;

public class AllocationTests : Database
{
    private readonly AgelgayInformationController hr = new();
    private readonly ShumetShiretController shumet = new();
    private readonly MedebegnaZewotirAllocationController alloc = new();

    /// <summary>
    /// Saves an employee and reads its id back by full name, as text for Row; names within one test
    /// must therefore differ.
    /// </summary>
    private string Employee(string name)
    {
        Assert.True(hr.SaveAgelgayBasicData(Row("full_name", name), null));
        return hr.GetIdByFullName(name).ToString();
    }

    /// <summary>
    /// A one-column table with one row per post id, the shape that the allocation save and update
    /// take for posts.
    /// </summary>
    private static DataTable Posts(params int[] posts)
    {
        DataTable t = new();
        t.Columns.Add("agelglot_medib_id");
        foreach (int p in posts) t.Rows.Add(p);
        return t;
    }

    /// <summary>
    /// Joins the column in row order, so an assertion also checks the sorting.
    /// </summary>
    private static string Names(DataTable t, string column = "agelgay_name") => string.Join(",", t.Rows.Cast<DataRow>().Select(r => r[column]));

    /// <summary>
    /// Type 0 uses the overload without a type, so both overloads are exercised.
    /// </summary>
    private string Report(int type, string from, string to) =>
        Names(type == 0 ? shumet.ShumetShiretListReport(DateTime.Parse(from), DateTime.Parse(to)) : shumet.ShumetShiretListReport(type, DateTime.Parse(from), DateTime.Parse(to)));

    [Fact]
    public void EmployeesAreAppointedAndDismissedWithLetter()
    {
        new AgelglotShumetController().SaveAgelgilotShumetData(Row("name", "Head"));
        string abebe = Employee("Abebe"), almaz = Employee("Almaz");
        Assert.True(shumet.SaveShumetData(Row("agelgay_id", abebe, "agelglot_shumet_id", "1", "appointed", "1", "shumet_date", "2024-01-05")));
        Assert.True(shumet.SaveShumetData(Row("agelgay_id", almaz, "agelglot_shumet_id", "1", "appointed", "0", "shumet_date", "2024-01-06")));
        // The letter assertions show that this id is Almaz's record, while Id with no index gives
        // Abebe's.
        int id = Id(shumet.LoadAgelglotShumetData(), 1);
        Assert.True(shumet.UpdateShumetData(Row("id", id.ToString(), "letter_number", "L-7")));
        Assert.Equal("Abebe,Almaz", Names(shumet.LoadAgelglotShumetData()));
        DataRow letter = shumet.LoadAgelgayShumetLetter(id).Rows[0];
        // appointed comes back as a long, hence 0L.
        Assert.Equal(new object[] { "Almaz", "Head", 0L, "L-7" }, new[] { letter["agelgay_name"], letter["agelglot_shumet_name"], letter["appointed"], letter["letter_number"] });
        Assert.Equal("Abebe", shumet.LoadAgelglotShumetData(Id(shumet.LoadAgelglotShumetData())).Rows[0]["agelgay_name"]);
    }

    [Fact]
    public void ShumetReportFiltersByRangeWithBothEndsAndByType()
    {
        string a = Employee("Abebe"), b = Employee("Almaz"), c = Employee("Kebede");
        shumet.SaveShumetData(Row("agelgay_id", a, "agelglot_shumet_id", "1", "shumet_date", "2024-01-01"));
        shumet.SaveShumetData(Row("agelgay_id", b, "agelglot_shumet_id", "2", "shumet_date", "2024-01-31"));
        shumet.SaveShumetData(Row("agelgay_id", c, "agelglot_shumet_id", "1", "shumet_date", "2024-02-01"));
        // Both ends count: Jan 1 and Jan 31 are in, and Kebede's Feb 1 is out; moving the start to
        // Jan 2 drops Abebe and takes in Kebede.
        Assert.Equal("Abebe,Almaz", Report(0, "2024-01-01", "2024-01-31"));
        Assert.Equal("Almaz,Kebede", Report(0, "2024-01-02", "2024-02-01"));
        // Type 1 over the whole span keeps Abebe and Kebede; type 2 in February finds nothing,
        // since Almaz's record is in January.
        Assert.Equal("Abebe,Kebede", Report(1, "2024-01-01", "2024-02-01"));
        Assert.Equal("", Report(2, "2024-02-01", "2024-03-01"));
    }

    [Fact]
    public void EmployeesAreAllocatedToPostsChangedAndRemoved()
    {
        AgelelglotMedibController medib = new();
        // Saved in this order, so post ids 1, 2 and 3 name Choir, Deacon and Guard.
        foreach (string n in new[] { "Choir", "Deacon", "Guard" }) medib.SaveAgelgilotMedibData(Row("name", n));
        string abebe = Employee("Abebe"), almaz = Employee("Almaz");
        Assert.True(alloc.SaveMedebegnaAgelgayData(Row("agelgay_id", abebe, "allocation_date", "2024-01-05"), Posts(1, 2)));
        Assert.True(alloc.SaveMedebegnaAgelgayData(Row("agelgay_id", almaz, "allocation_date", "2024-01-06"), Posts(3)));
        // Abebe appears once though he has two posts, so this list has one row per allocation.
        Assert.Equal("Abebe,Almaz", Names(alloc.LoadMedebegnaAgelgayInformation()));
        int id = Id(alloc.LoaMedebegnaAgelgayInformation(int.Parse(abebe)));
        Assert.Equal("Choir,Deacon", Names(alloc.LoadMidebData(id), "agelglot_medib_name"));
        // Update replaces the post set: after Posts(3) only Guard is left, not Choir, Deacon and
        // Guard.
        Assert.True(alloc.UpdateMedebegnaAgelgayData(Row("id", id.ToString(), "allocation_date", "2024-02-01"), Posts(3)));
        Assert.Equal("Guard", Names(alloc.LoadMidebData(id), "agelglot_medib_name"));
        Assert.Equal("2024-02-01", alloc.LoaMedebegnaAgelgayInformation(int.Parse(abebe)).Rows[0]["allocation_date"]);
        // Removal by employee id takes the allocation and its post rows with it.
        alloc.RemoveFromAllocations(int.Parse(abebe));
        Assert.Equal("Almaz", Names(alloc.LoadMedebegnaAgelgayInformation()));
        Assert.Empty(alloc.LoadMidebData(id).Rows);
    }

    [Fact]
    public void FreeHouseIsGivenOnceAndLeavesTheFreeList()
    {
        OfficeHomeAllocationsControllers homes = new();
        HouseController house = new();
        new ZENNORIA.RegistrationController.HouseTypeController().SaveHouseTypeData(Row("name", "Villa"));
        // House ids 1 to 3 are Villa H1 not for rent, Villa H2 for rent, and Office H1; a code may
        // repeat across types.
        house.SaveHouseData(Row("house_type_id", "1", "code", "H1", "for_rent", "0"));
        house.SaveHouseData(Row("house_type_id", "1", "code", "H2", "for_rent", "1"));
        new ZENNORIA.RegistrationController.HouseTypeController().SaveHouseTypeData(Row("name", "Office"));
        house.SaveHouseData(Row("house_type_id", "2", "code", "H1", "for_rent", "0"));
        string abebe = Employee("Abebe"), almaz = Employee("Almaz");
        Assert.True(homes.SaveAlloacatedHouseData(Row("agelgay_id", abebe, "house_id", "1", "allocation_date", "2024-01-05")));
        // Once house 1 is given, only house 3 is free; house 2 is absent because it is a rent
        // house.
        Assert.Equal("Office", Names(house.LoadFreeRentHouseInformation(), "house_type_name"));
        // House 1 is taken and house 2 is for rent, so both saves are refused.
        Assert.False(homes.SaveAlloacatedHouseData(Row("agelgay_id", almaz, "house_id", "1")));
        Assert.False(homes.SaveAlloacatedHouseData(Row("agelgay_id", almaz, "house_id", "2")));
        int id = Id(homes.LoadAllocatedouseInformation());
        Assert.True(homes.UpdateAlloacatedHouseData(Row("id", id.ToString(), "agelgay_id", almaz)));
        DataRow row = Assert.Single(homes.LoadAllocatedouseInformation(id).Rows.Cast<DataRow>());
        Assert.Equal(new object[] { "Almaz", "H1", "Villa" }, new[] { row["agelgay_name"], row["house_code"], row["house_type_name"] });
        // Moving the allocation to rent house 2 is refused and moving it to free house 3 is
        // accepted, after which house 1 shows as free again.
        Assert.False(homes.UpdateAlloacatedHouseData(Row("id", id.ToString(), "house_id", "2")));
        Assert.True(homes.UpdateAlloacatedHouseData(Row("id", id.ToString(), "house_id", "3")));
        Assert.Equal("Villa", Names(house.LoadFreeRentHouseInformation(), "house_type_name"));
    }
}
