/*
 * Keeps asset_price rows, each priced either for a material (qusaquse_id) or for a house
 * (house_id). The Select prefix left-joins both, so the side a row does not use comes back as
 * nulls. Full updates go through DataAccess.Update, while the improved price has its own narrow
 * UPDATE.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntities.AssetEntities
{
    public class AssetPriceMaintinanceEntity
    {
        private const string Select = "SELECT p.*, q.name AS qusaquse_name, q.code AS qusaquse_code, h.code AS house_code FROM asset_price p"
            + " LEFT JOIN qusaquse q ON q.id = p.qusaquse_id LEFT JOIN house h ON h.id = p.house_id ";

        public DataTable LoadAssetPriceInformation()
        {
            return DataAccess.Query(Select + "ORDER BY p.id");
        }

        public DataTable LoadAssetPriceInformation(int PriceId)
        {
            return DataAccess.Query(Select + "WHERE p.id = @p0", PriceId);
        }

        public DataTable LoadEstimatedAssetPrice(int priceId)
        {
            // Same row as LoadAssetPriceInformation(priceId).
            return LoadAssetPriceInformation(priceId);
        }

        public bool SaveAssetPriceData(Dictionary<string, string> estimatedData)
        {
            return DataAccess.Insert("asset_price", estimatedData) > 0;
        }

        public bool UpdateAssetPriceData(Dictionary<string, string> estimatedData)
        {
            return DataAccess.Update("asset_price", estimatedData);
        }

        /// <summary>
        /// Sets only improved_price and improved_date of the price row "id".
        /// </summary>
        public bool UpdateAssetImprovedPriceData(Dictionary<string, string> improvedData)
        {
            // Reads the keys improved_price, improved_date and id; a missing key throws
            // KeyNotFoundException before any SQL runs.
            return DataAccess.Execute("UPDATE asset_price SET improved_price = @p0, improved_date = @p1 WHERE id = @p2",
                improvedData["improved_price"], improvedData["improved_date"], improvedData["id"]);
        }

        /// <summary>
        /// All price rows of one material; an empty table means it has no price yet.
        /// </summary>
        public DataTable CheckEstimatedAssetPrice(int quseId)
        {
            return DataAccess.Query(Select + "WHERE p.qusaquse_id = @p0", quseId);
        }

        public DataTable CheckEstimatedHousetPrice(int houseId)
        {
            return DataAccess.Query(Select + "WHERE p.house_id = @p0", houseId);
        }

        /// <summary>
        /// Filters on the joined material code, so house-only prices never match.
        /// </summary>
        public DataTable LoadEstimatedAssetPriceByCode(string quseCode)
        {
            return DataAccess.Query(Select + "WHERE q.code = @p0", quseCode);
        }
    }
}
