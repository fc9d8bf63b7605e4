/*
 * Passes asset price work to AssetPriceMaintinanceEntity: loading, saving and updating estimated
 * and improved prices, and checking prices for a quse or a house. Each method makes a new entity
 * and calls the matching entity method with its arguments unchanged. It then returns what it gets,
 * so calls share no state.
 */
using System.Data;
using System.Transactions;
using System.Security.Cryptography;
using System.Collections.Generic;
using BridaRa;
using BridaRa.RegistrationEntities.AssetEntities;

namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    public class AssetPriceMaintinanceController
    {
        /// <summary>
        /// Loads every price record the entity returns, while the PriceId overload at the end of
        /// the class loads a single one.
        /// </summary>
        public DataTable LoadAssetPriceInformation()
        {
            AssetPriceMaintinanceEntity obj = new AssetPriceMaintinanceEntity();
            return obj.LoadAssetPriceInformation();
        }
        /// <summary>
        /// The dictionary reaches the entity as given, and the controller neither validates its
        /// keys nor copies it.
        /// </summary>
        public bool SaveAssetPriceData(Dictionary<string, string> estimatedData)
        {
            AssetPriceMaintinanceEntity obj = new AssetPriceMaintinanceEntity();
            return obj.SaveAssetPriceData(estimatedData);

        }

        /// <summary>
        /// This method is used to load the estimated price with given ID
        /// </summary>
        /// <param name="priceId"></param>
        /// <returns></returns>
        public DataTable LoadEstimatedAssetPrice(int priceId)
        {
           AssetPriceMaintinanceEntity obj = new AssetPriceMaintinanceEntity();
           return obj.LoadEstimatedAssetPrice(priceId);
        }
        public bool UpdateAssetPriceData(Dictionary<string, string> estimatedData)
        {
           AssetPriceMaintinanceEntity obj = new AssetPriceMaintinanceEntity();
           return obj.UpdateAssetPriceData(estimatedData);
        }

        /// <summary>
        /// Keyed by a quse ID, whereas CheckEstimatedHousetPrice below is keyed by a house ID. Both
        /// return the entity's table as it is.
        /// </summary>
        public DataTable CheckEstimatedAssetPrice(int quseId)
        {
            AssetPriceMaintinanceEntity obj =
                new AssetPriceMaintinanceEntity();
            return obj.CheckEstimatedAssetPrice(quseId);

            
        }
        public DataTable CheckEstimatedHousetPrice(int houseId)
        {
            AssetPriceMaintinanceEntity obj =
                new AssetPriceMaintinanceEntity();
            return obj.CheckEstimatedHousetPrice(houseId);


        }
        /// <summary>
        /// Looks a price up by the quse code string rather than by a numeric ID.
        /// </summary>
        public DataTable LoadEstimatedAssetPriceByCode(string quseCode)
        {
            AssetPriceMaintinanceEntity obj =
                new AssetPriceMaintinanceEntity();
            return obj.LoadEstimatedAssetPriceByCode(quseCode);
        }

        /// <summary>
        /// Separate from UpdateAssetPriceData, so improved figures and estimated figures are saved
        /// through different entity calls.
        /// </summary>
        public bool UpdateAssetImprovedPriceData(Dictionary<string, string> improvedData)
        {
            AssetPriceMaintinanceEntity obj =
                new AssetPriceMaintinanceEntity();
            return obj.UpdateAssetImprovedPriceData(improvedData);
        }

        public DataTable LoadAssetPriceInformation(int PriceId)
        {
            AssetPriceMaintinanceEntity obj =
                   new AssetPriceMaintinanceEntity();
            return obj.LoadAssetPriceInformation(PriceId);
        }
    }
}
