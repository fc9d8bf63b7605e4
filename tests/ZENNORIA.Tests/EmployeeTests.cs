/*
 * Tests employee registration and the records around it: phone and place rows, photos, departments
 * and salary, family and references, the boss-then-HR recruitment flow, status changes, annual
 * leave, EmployeeController pictures and TestController. Register saves an employee with one
 * phone, one place and a photo, then finds the id by full name. Rows renders an employee's phone
 * and place rows as one string, so one assert covers both child tables. The update methods differ
 * in whether they replace or add rows and whether a null table leaves rows alone; the tests pin
 * each case.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using ZENNORIA.RegistrationController;
using ZENNORIA.RegistrationControllers;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.Tests
{
    public class EmployeeTests : Database
    {
        private readonly AgelgayInformationController hr = new AgelgayInformationController();

        /// <summary>
        /// Builds a one-column, one-row table in the shape the child-row parameters take.
        /// </summary>
        private static DataTable Table(string column, string value)
        {
            DataTable table = new DataTable();
            table.Columns.Add(column);
            table.Rows.Add(value);
            return table;
        }

        private static string Column(DataTable table, string column = "phone")
        {
            // Joins a column across all rows with commas. An empty table gives "", so an employee
            // with no phone or place rows renders as a single space.
            return string.Join(",", table.Select().Select(r => r[column]));
        }

        private string Rows(int id)
        {
            return Column(hr.LoadAdressData(id)) + " " + Column(hr.LoadAbnetData(id), "place");
        }

        private int Register(string name)
        {
            // The tables are passed in phone, place order, followed by the photo bytes.
            Assert.True(hr.SaveAgelgayData(Row("full_name", name), Table("phone", "0911"), Table("place", "Gondar"), new byte[] { 7 }));
            return hr.GetIdByFullName(name);
        }

        [Fact]
        public void EmployeeIsRegisteredAtOnceOrInStages()
        {
            int id = Register("Abebe");
            DataRow row = hr.LoaAgelgayInformation(id).Rows[0];
            // A new employee starts as requested and inactive; active is read back as the 64-bit
            // integer 0.
            Assert.Equal(new object[] { "requested", 0L, new byte[] { 7 }, "0911 Gondar" }, new[] { row["status"], row["active"], row["photo"], Rows(id) });
            // The staged path saves basic data with a place, then the address with a phone, then
            // the photo.
            Assert.True(hr.SaveAgelgayBasicData(Row("full_name", "Almaz"), Table("place", "Aksum")));
            id = hr.GetIdByFullName("Almaz");
            Assert.True(hr.SaveAgelgayAddressData(Row("id", id.ToString(), "address", "Piassa"), Table("phone", "0933")));
            Assert.True(hr.SaveAgelgayPhotoWithDescription(id, "passport", new byte[] { 3 }));
            // The staged record still shows in the boss's unconfirmed list with every part joined.
            row = hr.LoadBossUnconfirmedRecuriments(id).Rows[0];
            Assert.Equal(new object[] { "Piassa", "passport", "0933 Aksum" }, new[] { row["address"], row["photo_description"], Rows(id) });
        }

        [Fact]
        public void DepartmentSalaryAndSearch()
        {
            AgelglotZerfController zerf = new AgelglotZerfController();
            zerf.SaveAgelgilotzerfData(Row("name", "Finance"));
            zerf.SaveAgelgilotzerfData(Row("name", "Choir"));
            int abebe = Register("Abebe Kebede"), kebede = Register("Kebede Tesfaye");
            // SetSiraZerf picks the department by name, while SetSiraZerfSalary picks it by id.
            // Finance was saved first as id 1 and Choir as id 2.
            hr.SetSiraZerf(abebe, "Choir", 1500);
            hr.SetSiraZerfSalary(kebede, 1, 2000.5m);
            // An unknown employee id gives an empty department name.
            Assert.Equal(new[] { "Choir", "Finance", "", "Abebe Kebede" },
                new[] { hr.GetAgelgaySiraZerf(abebe), hr.GetAgelgaySiraZerf(kebede), hr.GetAgelgaySiraZerf(9), hr.GetFullNameById(abebe) });
            // Name search matches anywhere in the full name, so "Kebede" finds both employees.
            Assert.Equal("Abebe Kebede,Kebede Tesfaye", Column(hr.SearchAgelgayInformationWithName("Kebede"), "full_name"));
            Assert.Equal("1500", Column(hr.SearchAgelgayInformationWithDepartment(2), "salary"));
            Assert.Equal("Kebede Tesfaye", Column(hr.SearchAgelgayInformationWithNameAndDepartment("Kebede", 1), "full_name"));
            // The id lookup needs the exact full name; a partial name gives 0.
            Assert.Equal(0, hr.GetIdByFullName("Kebede"));
        }

        [Fact]
        public void UpdatesReplaceOrAddRows()
        {
            int id = Register("Abebe");
            // Adds 0922 beside 0911 but replaces the place rows with Aksum. The photo is passed as
            // null.
            Assert.True(hr.UpdateAgelgayNewPhone(Row("id", "1", "gender", "M"), Table("phone", "0922"), Table("place", "Aksum"), null));
            Assert.Equal("0911,0922 Aksum", Rows(id));
            // Replaces the phones, keeps the places because the place table is null, and replaces
            // the photo. The gender set earlier survives.
            Assert.True(hr.UpdateAgelgayInformation(Row("id", "1", "full_name", "Abebe K"), Table("phone", "0933"), null, new byte[] { 9 }));
            DataRow row = hr.LoaAgelgayInformation(id).Rows[0];
            Assert.Equal(new object[] { "Abebe K", "M", new byte[] { 9 }, "0933 Aksum" }, new[] { row["full_name"], row["gender"], row["photo"], Rows(id) });
            // Adds a phone to the existing list.
            Assert.True(hr.UpdateAgelgayAddressWithadditionalPhone(Row("id", "1", "address", "Bole"), Table("phone", "0944")));
            Assert.Equal("0933,0944 Aksum", Rows(id));
            // Replaces the phones with the single new one.
            Assert.True(hr.UpdateAgelgayAddressWithPhoneChangeInformation(Row("id", "1", "address", "Arat Kilo"), Table("phone", "0955")));
            // A basic-data update replaces the place rows.
            Assert.True(hr.UpdateAgelgayBasicData(Row("id", "1", "gender", "F"), Table("place", "Lalibela")));
            Assert.Equal("0955 Lalibela", Rows(id));
            // An unknown id gives false.
            Assert.False(hr.UpdateAgelgayBasicData(Row("id", "99", "gender", "F"), null));
            DataTable abnet = Table("place", "Aksum");
            abnet.Columns.Add("finish_date", typeof(DateTime));
            abnet.Rows[0]["finish_date"] = new DateTime(2020, 6, 30);
            // The DateTime finish_date comes back as the text 2020-06-30, with no time part.
            Assert.True(hr.UpdateAgelgayBasicData(Row("id", "1"), abnet) && Column(hr.LoadAbnetData(id), "finish_date") == "2020-06-30");
            hr.RemovePhoneAdrees(id);
            hr.RemoveAbnetTemhrtoch(id);
            // Both child tables are now empty, so Rows gives a single space.
            Assert.Equal(" ", Rows(id));
        }

        [Fact]
        public void FamilyAndReferencesAreKept()
        {
            int id = Register("Abebe");
            // Relationship 1 must exist before the family row refers to it.
            new FamilyRelationshipController().SaveRelationship(Row("name", "Wife"));
            Assert.True(hr.SaveFamilyData(Row("agelgay_id", id.ToString(), "family_relationship_id", "1", "full_name", "Sara")));
            Assert.True(hr.UpdateFamilyData(Row("id", "1", "full_name", "Sara T")));
            Assert.True(hr.SaveReferenceData(Row("agelgay_id", id.ToString(), "full_name", "Bekele"), Table("phone", "0944")));
            // Reference 1 has its own phone list, separate from the employee's.
            Assert.Equal("0944 0911 Gondar", Column(hr.LoadReferenceAdressData(1)) + " " + Rows(id));
            // The phone is taken from the update row itself and added to the list; occupation is
            // set in the same call.
            Assert.True(hr.UpdateReferenceWithNewPhone(Row("id", "1", "occupation", "Priest", "phone", "0955")));
            Assert.Equal("0944,0955", Column(hr.LoadReferenceAdressData(1)));
            Assert.True(hr.UpdateReferenceWithNewPhone(Row("id", "1", "phone", "0977")));
            Assert.Equal("0944,0955,0977", Column(hr.LoadReferenceAdressData(1)));
            // This update replaces all reference phones with the one in the row, leaving only
            // 0966.
            Assert.True(hr.UpdateReferenceInformation(Row("id", "1", "full_name", "Bekele T", "phone", "0966")));
            DataRow family = hr.LoadFamilyInformation(1).Rows[0], reference = hr.LoadReferenceInformation().Rows[0];
            Assert.Equal(new object[] { "Sara T", "Wife", "Priest", "Abebe", "0966" }, new[] { family["full_name"],
                family["family_relationship_name"], reference["occupation"], reference["agelgay_name"], Column(hr.LoadReferenceAdressData(1)) });
            hr.RemoveReferencePhoneAdrees(1);
            Assert.Empty(hr.LoadReferenceAdressData(1).Rows);
        }

        [Fact]
        public void RecruitmentPassesTheBossThenHR()
        {
            int hired = Register("Abebe"), rejected = Register("Kebede"), cancelled = Register("Almaz");
            // The boss list is ordered by full name, not by insert order.
            Assert.Equal("Abebe,Almaz,Kebede", Column(hr.LoadBossUnconfirmedRecuriments(), "full_name"));
            foreach ((int id, string decision) in new[] { (hired, "confirmed"), (rejected, "rejected"), (cancelled, "confirmed") })
                Assert.True(hr.SendBossRecurementConfirmationData(Row("id", id.ToString(), "decision", decision, "boss_name", "Abba")));
            // A second boss decision on the same employee is refused.
            Assert.False(hr.SendBossRecurementConfirmationData(Row("id", hired.ToString(), "decision", "rejected")));
            // HR sees only the boss-confirmed employees.
            Assert.Equal("Abebe,Almaz", Column(hr.LoadHRUnconfirmedRecuriments(), "full_name"));
            Assert.Equal("Abba", hr.LoaHRUnconfirmedAgelgayInformation(hired).Rows[0]["boss_name"]);
            // HR cannot cancel an employee the boss rejected.
            Assert.False(hr.CancelRecurementRequest("Hirut", rejected, "2024-01-03"));
            Assert.True(hr.AssureRecurement("Hirut", hired, "2024-01-03"));
            Assert.True(hr.CancelRecurementRequest("Hirut", cancelled, "2024-01-03"));
            // Only the assured employee becomes active, carrying the HR name.
            Assert.Equal("Hirut", Assert.Single(hr.LoadActiveAgelgayInformation().Select())["hr_name"]);
            Assert.Equal("Abebe", hr.LoadEmployeInformationForRecitmentLetter(hired).Rows[0]["full_name"]);
            // Status 5 removes the employee from the active list.
            hr.SetAgelgayActivinessStatus(hired, 5);
            Assert.Empty(hr.LoadActiveAgelgayInformation().Rows);
            // UpdateEgedaInfo succeeds only when its second argument matches the 5 set above. Its
            // third argument is stored as egeda_lifted_by, and the employee lists as active again.
            Assert.False(hr.UpdateEgedaInfo(hired, 4, 8));
            Assert.True(hr.UpdateEgedaInfo(hired, 5, 8));
            Assert.Equal(8L, Assert.Single(hr.LoadActiveAgelgayInformation().Select())["egeda_lifted_by"]);
        }

        [Fact]
        public void AnnualLeaveDaysAreAddedOnceAYear()
        {
            int id = Register("Abebe");
            // Days add up: 20 + 3 = 23. The call for unknown employee 99 does not affect this
            // employee.
            hr.UpdateAnnualLeaveDays(id, 20, 1, "yearly");
            hr.UpdateAnnualLeaveDays(id, 3, 1, "extra");
            hr.UpdateAnnualLeaveDays(99, 5, 1, "nobody");
            Assert.Equal(23, hr.GetAvailableDays(id));
            // Expected true for today's date, false for the same day a year back, and false for an
            // employee with no leave row.
            Assert.True(hr.IsAnnualLeaveGenerated(id, DateTime.Today));
            Assert.False(hr.IsAnnualLeaveGenerated(id, DateTime.Today.AddYears(-1)));
            Assert.False(hr.IsAnnualLeaveGenerated(99, DateTime.Today));
        }

        [Fact]
        public void EmployeePicturesAreKept()
        {
            EmployeeController employee = new EmployeeController();
            Assert.True(employee.SaveEmployee("Abebe", new byte[] { 1, 2 }));
            employee.SaveEmployee("Kebede", new byte[] { 3 });
            Assert.Equal("Abebe", employee.LoadEmployee(Id(employee.LoadEmployee())).Rows[0]["name"]);
            // ShowEmpImage returns a stream; asking for up to 9 bytes reads exactly the 2 stored.
            // An unknown id gives null.
            Assert.Equal(new byte[] { 1, 2 }, new BinaryReader(employee.ShowEmpImage(1)).ReadBytes(9));
            Assert.Null(employee.ShowEmpImage(9));
            // Returns the bytes of the picture saved last in this test.
            Assert.Equal(new byte[] { 3 }, employee.BeamanImage());
        }

        [Fact]
        public void TestControllerKeepsTheSamePersonRecords()
        {
            TestController test = new TestController();
            Assert.True(test.SaveTestData(Row("full_name", "Abebe")));
            // TestController takes the place table before the phone table, the reverse of the
            // order used by hr.SaveAgelgayData.
            Assert.True(test.SaveAgelgayData(Row("full_name", "Kebede"), Table("place", "Aksum"), Table("phone", "0911")));
            // Row 1 is the second saved record.
            int id = Id(test.LoadTest(), 1);
            // UpdateTestNewPhone adds a phone, while UpdateTest below replaces the phones and
            // keeps the places when given null.
            Assert.True(test.UpdateTestNewPhone(Row("id", id.ToString(), "gender", "M"), Table("phone", "0922"), null));
            Assert.Equal("0911,0922", Column(test.LoadAdressData(id)));
            Assert.True(test.UpdateTest(Row("id", id.ToString(), "gender", "F"), Table("phone", "0933"), null));
            Assert.Equal("0933 Aksum F", Column(test.LoadAdressData(id)) + " " + Column(test.LoadAbnetData(id), "place") + " " + test.LoadTest(id).Rows[0]["gender"]);
            test.RemovePhoneAdrees(id);
            test.RemoveAbnetTemhrtoch(id);
            // Rows reads through hr yet shows TestController's removals, so both controllers work
            // on the same phone and place rows.
            Assert.Equal(" ", Rows(id));
        }
    }
}
