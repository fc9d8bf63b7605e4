/*
 * Builds a three-level place hierarchy in order: each level's id is read back from the table its
 * load returns and passed to the next level, so the zone needs the region saved first and the
 * woreda needs the zone. The uniqueness checks before each save let the program run again without
 * adding duplicates, and the three loads are printed at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZENNORIA.Registration;
using ZENNORIA.RegistrationCOntroller;
using ZENNORIA.RegistrationController;

namespace Example
{
    /// <summary>
    /// Registers a region, a zone in it and a woreda in that zone through the controllers, then prints what their loads return.
    /// The data goes to BridaRa.db in the working folder.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            RegionController regions = new RegionController();
            if (regions.IsGivenRegionUnique("Amhara", "AM"))
                regions.SaveRegion(new Dictionary<string, string> { ["name"] = "Amhara", ["code"] = "AM" });
            // DataTable.Select filters the loaded rows by the name just saved; [0] assumes the
            // match exists and throws when it does not.
            string regionId = regions.loadRegonDdata().Select("name = 'Amhara'")[0]["id"].ToString();

            ZoneController zones = new ZoneController();
            if (zones.IsGivenDataUnique("West Gojjam", "WG", int.Parse(regionId)))
                zones.SaveZone(new Dictionary<string, string> { ["name"] = "West Gojjam", ["code"] = "WG", ["region_id"] = regionId });
            string zoneId = zones.loadZoneRegionData(int.Parse(regionId)).Select("name = 'West Gojjam'")[0]["id"].ToString();

            WoredaController woredas = new WoredaController();
            if (woredas.IsGivenDataUnique("Bahir Dar Zuria", zoneId))
                woredas.SaveWoredaData(new Dictionary<string, string> { ["name"] = "Bahir Dar Zuria", ["zone_id"] = zoneId });

            Print("Regions", regions.loadRegonDdata());
            Print("Zones", zones.loadZoneDdata());
            Print("Woredas", woredas.loadWoredaZoneData(int.Parse(zoneId)));
        }

        private static void Print(string title, DataTable table)
        {
            Console.WriteLine(title + ":");
            // Each row prints as "column = value" pairs joined by commas, in the table's column
            // order.
            foreach (DataRow row in table.Rows)
                Console.WriteLine("  " + string.Join(", ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName + " = " + row[c])));
        }
    }
}
