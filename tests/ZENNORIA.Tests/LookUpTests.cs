/*
 * Runs one shared save, list, load, update and uniqueness scenario against every simple name
 * lookup controller, then checks the department name/id lookups and the region, zone and woreda
 * lookups that filter by a parent id. Each lookup is wrapped as a LookUp record of delegates, and
 * LookUps feeds these records to the theory, so one test body drives every controller. The asserts
 * assume each test starts with empty tables and that ids are issued from 1 in save order, which is
 * why a hard-coded id such as 99 is taken to be absent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Xunit;
using ZENNORIA.LookUpControllers;
using ZENNORIA.Registration;
using ZENNORIA.RegistrationCOntroller;
using ZENNORIA.RegistrationController;

namespace ZENNORIA.Tests
{
    /// <summary>
    /// Row and Id are inherited from Database; Row builds the string dictionaries the controllers
    /// take, and Id reads an int id from a listed table.
    /// </summary>
    public class LookUpTests : Database
    {
        /// <summary>
        /// Load takes a row id and Unique takes a candidate name; both Save and Update report
        /// success as a bool.
        /// </summary>
        public record LookUp(string Name, Func<Dictionary<string, string>, bool> Save, Func<DataTable> List,
            Func<int, DataTable> Load, Func<Dictionary<string, string>, bool> Update, Func<string, bool> Unique)
        {
            /// <summary>
            /// Records print all their members by default, so this override makes each theory case
            /// appear under the lookup's name alone.
            /// </summary>
            public override string ToString() => Name;
        }

        /// <summary>
        /// Every delegate is bound to its own new controller, so the scenario only passes if what
        /// it checks is kept in the database rather than in a controller instance. Where List and
        /// Load name the same method, the delegate type picks the overload: Func&lt;DataTable&gt;
        /// binds the parameterless one and Func&lt;int, DataTable&gt; binds the one taking an id.
        /// </summary>
        public static TheoryData<LookUp> LookUps => new TheoryData<LookUp>
        {
            new LookUp("Metedaderia", new MetedaderiaController().SaveMetedaderiaData, new MetedaderiaController().LoadMetedaderiaData,
                new MetedaderiaController().LoadMetedaderiaData, new MetedaderiaController().UpdateMetedaderiaData, new MetedaderiaController().IsGivenDataUnique),
            new LookUp("Maereg", new MaeregController().SaveMaeregData, new MaeregController().LoadMaeregData,
                new MaeregController().LoadMaeregData, new MaeregController().UpdateMaeregData, new MaeregController().IsGivenDataUnique),
            new LookUp("HouseType", new HouseTypeController().SaveHouseTypeData, new HouseTypeController().LoadHouseTypeData,
                new HouseTypeController().LoadHouseTypeData, new HouseTypeController().UpdateHouseTypeData, new HouseTypeController().IsGivenDataUnique),
            new LookUp("FamilyRelationship", new FamilyRelationshipController().SaveRelationship, new FamilyRelationshipController().LoadFamilyRelationshipData,
                new FamilyRelationshipController().LoadFamilyRelationshipData, new FamilyRelationshipController().UpdateFamilyRelationshipData, new FamilyRelationshipController().IsGivenDataUnique),
            new LookUp("AgelglotZerf", new AgelglotZerfController().SaveAgelgilotzerfData, new AgelglotZerfController().LoadAgelglotZerfData,
                new AgelglotZerfController().LoadAgelglotZerfData, new AgelglotZerfController().UpdateAgelgilotZerfData, new AgelglotZerfController().IsGivenDataUnique),
            new LookUp("AskualaTemhrt", new AkualaTemehrtDerejawochContrroller().SaveAskualTemhirtDerejawochData, new AkualaTemehrtDerejawochContrroller().LoadAskualaTemhrtDerejawochData,
                new AkualaTemehrtDerejawochContrroller().LoadAskualaTemhertDerejawochData, new AkualaTemehrtDerejawochContrroller().UpdateAskualaTemhertDerejawochData, new AkualaTemehrtDerejawochContrroller().IsGivenDataUnique),
            new LookUp("YeabnetTemhrt", new YeabnetTemhrtDerejawochController().SaveAbnetTemhirtDerejawochData, new YeabnetTemhrtDerejawochController().LoadAbnetTemhrtDerejawochData,
                new YeabnetTemhrtDerejawochController().LoadYeAbnetTemhertDerejawochData, new YeabnetTemhrtDerejawochController().UpdateAbnetTemhertDerejawochData, new YeabnetTemhrtDerejawochController().IsGivenDataUnique),
            new LookUp("Yekhinet", new YekhinetDerejawochController().SaveKehinetDerejawochData, new YekhinetDerejawochController().LoadYekhinetDerejawochData,
                new YekhinetDerejawochController().LoadYekehinetDerejawochData, new YekhinetDerejawochController().UpdateYekehinetDerejawochData, new YekhinetDerejawochController().IsGivenDataUnique),
            new LookUp("AgelglotMedib", new AgelelglotMedibController().SaveAgelgilotMedibData, new AgelelglotMedibController().LoadAgelglotMedibData,
                new AgelelglotMedibController().LoadAgelglotMedibData, new AgelelglotMedibController().UpdateAgelgilotMedibData, new AgelelglotMedibController().IsGivenDataUnique),
            new LookUp("AgelglotShumet", new AgelglotShumetController().SaveAgelgilotShumetData, new AgelglotShumetController().LoadAgelglotShumetData,
                new AgelglotShumetController().LoadAgelglotShumetData, new AgelglotShumetController().UpdateAgelgilotShumetData, new AgelglotShumetController().IsGivenDataUnique),
            new LookUp("KifyaNames", new KifyaNamesController().SaveKifyaNamesData, new KifyaNamesController().LoadKifyaNames,
                new KifyaNamesController().LoadKifyaNamesInformation, new KifyaNamesController().UpdateKifyaNameData, new KifyaNamesController().IsGivenDataUnique),
        };

        [Theory, MemberData(nameof(LookUps))]
        public void LookUpIsRegisteredListedLoadedEditedAndChecked(LookUp lookUp)
        {
            // Uniqueness is asked before anything is saved, so an empty table must report every
            // name as unique.
            Assert.True(lookUp.Unique("Beta"));
            Assert.True(lookUp.Save(Row("name", "Beta")));
            Assert.True(lookUp.Save(Row("name", "Alpha")));
            // Once Beta is stored, the same name must be refused.
            Assert.False(lookUp.Unique("Beta"));
            DataTable list = lookUp.List();
            // Alpha was saved after Beta but must come first, so List has to sort by name;
            // returning rows in insertion order would fail here.
            Assert.Equal(new object[] { "Alpha", "Beta" }, new[] { list.Rows[0]["name"], list.Rows[1]["name"] });
            // After sorting, index 1 is Beta, and that row is the one renamed to Gamma.
            int id = Id(list, 1);
            Assert.True(lookUp.Update(Row("id", id.ToString(), "name", "Gamma")));
            Assert.Equal("Gamma", lookUp.Load(id).Rows[0]["name"]);
            // With the rename done Beta is free again, so uniqueness is checked against current
            // names only.
            Assert.True(lookUp.Unique("Beta"));
            // Update must return false for an id that was never issued, so its result reflects
            // whether a row was actually changed.
            Assert.False(lookUp.Update(Row("id", "99", "name", "Delta")));
        }

        [Fact]
        public void DepartmentNameAndIdLookUpEachOther()
        {
            // GetIdByName and GetSiraZerfByValue map a saved department name to its id and back;
            // an unknown name gives 0 and an unknown id gives an empty string.
            AgelglotZerfController zerf = new AgelglotZerfController();
            zerf.SaveAgelgilotzerfData(Row("name", "Finance"));
            int id = zerf.GetIdByName("Finance");
            Assert.Equal("Finance", zerf.GetSiraZerfByValue(id));
            Assert.Equal(0, zerf.GetIdByName("Choir"));
            Assert.Equal("", zerf.GetSiraZerfByValue(id + 1));
        }

        [Fact]
        public void RegionZoneAndWoredaFilterByTheirParent()
        {
            RegionController region = new RegionController();
            ZoneController zone = new ZoneController();
            WoredaController woreda = new WoredaController();
            // Two regions are saved so that uniqueness can be checked against both the name and
            // the code.
            Assert.True(region.SaveRegion(Row("name", "Amhara", "code", "AM")));
            Assert.True(region.SaveRegion(Row("name", "Oromia", "code", "OR")));
            // A region is refused when either its name or its code is taken: Tigray clashes only
            // on the code AM, and Oromia clashes only on its name.
            Assert.False(region.IsGivenRegionUnique("Tigray", "AM"));
            Assert.False(region.IsGivenRegionUnique("Oromia", "TG"));
            Assert.True(region.IsGivenRegionUnique("Tigray", "TG"));
            // The first listed region is taken as Amhara, the first one saved.
            int amhara = Id(region.loadRegonDdata());
            // Only id and code are sent, and reading the row back shows the new code AMH.
            Assert.True(region.UpdateRegionData(Row("id", amhara.ToString(), "code", "AMH")));
            Assert.Equal("AMH", region.loadRegionData(amhara).Rows[0]["code"]);

            zone.SaveZone(Row("name", "Gojjam", "code", "GJ", "region_id", amhara.ToString()));
            zone.SaveZone(Row("name", "Wollo", "code", "WL", "region_id", amhara.ToString()));
            // Shewa is filed under amhara + 1, which is Oromia when ids follow save order, so only
            // Gojjam and Wollo count as Amhara's zones.
            zone.SaveZone(Row("name", "Shewa", "code", "SH", "region_id", (amhara + 1).ToString()));
            Assert.Equal(2, zone.loadZoneRegionData(amhara).Rows.Count);
            // The zone list joins in the parent region's name as region_name.
            Assert.Equal("Amhara", zone.loadZoneDdata().Rows[0]["region_name"]);
            // Zone uniqueness is scoped to one region: a clash on either name or code under amhara
            // fails, while the same pair under amhara + 1 passes.
            Assert.False(zone.IsGivenDataUnique("Wollo", "XX", amhara));
            Assert.False(zone.IsGivenDataUnique("Afar", "GJ", amhara));
            Assert.True(zone.IsGivenDataUnique("Wollo", "WL", amhara + 1));
            // The first listed zone is taken as Gojjam.
            int gojjam = Id(zone.loadZoneDdata());
            Assert.True(zone.UpdateZoneData(Row("id", gojjam.ToString(), "name", "East Gojjam")));
            Assert.Equal("East Gojjam", zone.loadZoneDdata(gojjam).Rows[0]["name"]);

            woreda.SaveWoredaData(Row("name", "Bahir Dar", "zone_id", gojjam.ToString()));
            // Dessie is filed under gojjam + 1, which is Wollo when ids follow save order, so
            // Gojjam should have exactly one woreda.
            woreda.SaveWoredaData(Row("name", "Dessie", "zone_id", (gojjam + 1).ToString()));
            DataTable gojjamWoredas = woreda.loadWoredaZoneData(gojjam);
            // Assert.Single shows the filter dropped Dessie, and zone_name carries the zone's
            // current name, the renamed East Gojjam.
            Assert.Equal("Bahir Dar", Assert.IsType<DataRow>(Assert.Single(gojjamWoredas.Rows))["name"]);
            Assert.Equal("East Gojjam", gojjamWoredas.Rows[0]["zone_name"]);
            // Woreda uniqueness is checked per zone, and the zone id is passed as a string.
            Assert.False(woreda.IsGivenDataUnique("Bahir Dar", gojjam.ToString()));
            Assert.True(woreda.IsGivenDataUnique("Bahir Dar", (gojjam + 1).ToString()));
            // The second listed woreda is taken as Dessie; the rename is then read back through
            // loadWoredaDdata with its id.
            int dessie = Id(woreda.loadWoredaData(), 1);
            Assert.True(woreda.UpdateWorerdaData(Row("id", dessie.ToString(), "name", "Kombolcha")));
            Assert.Equal("Kombolcha", woreda.loadWoredaDdata(dessie).Rows[0]["name"]);
        }
    }
}
