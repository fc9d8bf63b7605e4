/*
 * Exercises the asset controllers, each test on a fresh database. The areas covered are material
 * records, house records, holdings, price records, purchase requests, and lend, rent and sell
 * transactions. The helpers at the top create a material or house and return its id, file a
 * transaction request, and drive the boss and finance steps, so each test reads as one workflow. A
 * transaction must be confirmed by the boss and then by finance before the store keeper can assure
 * it. Assuring lowers a material's available quantity or marks a house rented, and a return
 * restores it. Several helpers take the newest id from the last row of a reload, so they rely on
 * new rows being listed last.
 */
using System.Data;
using System.Linq;
using Xunit;
using ZENNORIA.RegistrationControllers.AssetControllers;

namespace ZENNORIA.Tests;

public class AssetTests : Database
{
    private readonly QusaquseInformationController quse = new();
    private readonly HouseController house = new();
    /// <summary>
    /// This one controller handles every transaction kind. The kind string and the id column
    /// (qusaquse_id or house_id) in the saved row tell it which asset moves.
    /// </summary>
    private readonly Asset_Wuset_Kiray_Sitota_Shiyach_Controller tr = new();

    /// <summary>
    /// Saves one material named Chair with the given code, type and stock, and asserts the save
    /// succeeded. It then looks the id up by code. The type defaults to "1", so most tests share
    /// one type.
    /// </summary>
    private int Material(string code, int quantity, string type = "1")
    {
        Assert.True(quse.SaveQuseData(Row("quse_type_name_id", type, "name", "Chair", "code", code, "available_quantity", S(quantity))));
        return quse.GetQuaseCodeIDForGivenCode(code);
    }

    /// <summary>
    /// Saves a house of type 1 and takes the id from the last listed house. A for-rent value of "1"
    /// or "0" decides which rent list the house later shows in.
    /// </summary>
    private int House(string code, string forRent)
    {
        Assert.True(house.SaveHouseData(Row("house_type_id", "1", "code", code, "for_rent", forRent)));
        return Last(house.LoadHousData());
    }

    /// <summary>
    /// The default return date lies far ahead, so a loan is never overdue unless a test passes a
    /// past date. Passing column "house_id" points the request at a house instead of a material.
    /// </summary>
    private int Request(string kind, int asset, string quantity, string returnDate = "2099-01-01", string column = "qusaquse_id")
    {
        Assert.True(tr.SaveTransactionData(Row("kind", kind, column, S(asset), "quantity", quantity, "return_date", returnDate)));
        return Last(tr.LoadTransactionInformation());
    }

    /// <summary>
    /// When boss is true this sends the boss decision, otherwise the finance decision. Both default
    /// to "confirmed".
    /// </summary>
    private bool Step(bool boss, int id, string decision = "confirmed") => boss
        ? tr.SendBossConfirmationData(Row("id", S(id), "decision", decision))
        : tr.SendFinanceConfirmationData(Row("id", S(id), "decision", decision));

    /// <summary>
    /// The store keeper's final step, with a fixed name and date. The tests expect false unless
    /// both earlier steps confirmed and the stock or house allows it.
    /// </summary>
    private bool Assure(int id) => tr.AssureTransaction("Kebede", id, "2024-01-02");
    /// <summary>
    /// &amp;&amp; skips the finance step when the boss step fails, so the assert fails without
    /// asking finance.
    /// </summary>
    private void Approve(int id) => Assert.True(Step(true, id) && Step(false, id));
    /// <summary>
    /// The returned pair holds the id at index 0 and the available quantity at index 1. An unknown
    /// code gives {0, 0}.
    /// </summary>
    private int Available(string code) => quse.GetQuseIDAndAvailaileblaAmountForGivenCode(code)[1];
    /// <summary>
    /// On an empty table the row index is -1 and the lookup throws.
    /// </summary>
    private static int Last(DataTable t) => Id(t, t.Rows.Count - 1);
    private static string S(int i) => i.ToString();
    /// <summary>
    /// Fails the test unless exactly one row came back, and returns that row.
    /// </summary>
    private static DataRow One(DataTable t) => Assert.Single(t.Rows.Cast<DataRow>());

    [Fact]
    public void AssetTypesAreKept()
    {
        QuseTypeNameController types = new();
        Assert.True(types.SaveQuseTypeNameData(Row("name", "Furniture")));
        Assert.True(types.SaveQuseTypeNameData(Row("name", "Books")));
        // A name already saved is reported as not unique.
        Assert.False(types.IsGivenDataUnique("Books"));
        // Row 0 is taken to be Books, so the test expects the load to list Books ahead of
        // Furniture.
        int books = Id(types.LoadQuseTypeNameData());
        Assert.True(types.UpdateQuseTypeNameData(Row("id", S(books), "name", "Hymns")));
        Assert.Equal("Hymns", types.LoadQuseTypeNameData(books).Rows[0]["name"]);
    }

    [Fact]
    public void MaterialsAreFoundByTypeNameAndCode()
    {
        // Two type-1 materials and one type-2 material, all three named Chair.
        Material("C1", 10);
        int c2 = Material("C2", 5);
        Material("B1", 3, "2");
        // Type 1 holds two Chairs yet yields one row, so names are listed once per type.
        Assert.Equal("Chair", One(quse.LoadQuseNamesWithGiventQuseType(1))["name"]);
        // The name lookup spans types and returns all three Chairs.
        Assert.Equal(3, quse.LoadQuaseCodeForGivenNme("Chair").Rows.Count);
        Assert.Equal(2, new QuseTypeNameController().LoadAssetNameAndCodWithType(1).Rows.Count);
        Assert.Equal(new[] { c2, 5 }, quse.GetQuseIDAndAvailaileblaAmountForGivenCode("C2"));
        Assert.Equal(new[] { 0, 0 }, quse.GetQuseIDAndAvailaileblaAmountForGivenCode("X"));
        // Code clashes are checked within a type: C1 exists in type 1 but not in type 2.
        Assert.True(quse.IsQuseCodeExist(1, "C1"));
        Assert.False(quse.IsQuseCodeExist(2, "C1"));
        // When updating, the record's own code is not a clash; taking another record's code, C1,
        // is.
        Assert.False(quse.IsQuseCodeExistnForUpdate(c2, 1, "C2"));
        Assert.True(quse.IsQuseCodeExistnForUpdate(c2, 1, "C1"));
        Assert.True(quse.UpdateQuseData(Row("id", S(c2), "name", "Bench")));
        Assert.Equal("Bench", quse.LoadQuseInformationForUpdate(c2).Rows[0]["name"]);
    }

    [Fact]
    public void HoldingsAreKept()
    {
        YizotaInformationController yizota = new();
        Assert.True(yizota.SaveYizotaData(Row("name", "Yard", "area", "1200")));
        Assert.True(yizota.SaveYizotaData(Row("name", "Farm", "area", "800")));
        // Row 1 is the second saved holding, so the list is expected in insert order.
        int farm = Id(yizota.LoadYizotaInformation(), 1);
        Assert.True(yizota.UpdateYizotaData(Row("id", S(farm), "area", "900")));
        // The area was sent as the string "900" and comes back as the double 900.0.
        Assert.Equal(900.0, yizota.LoadYizotaInformation(farm).Rows[0]["area"]);
    }

    [Fact]
    public void HousesAreListedByRentState()
    {
        House("H1", "1");
        int h2 = House("H2", "1");
        House("H3", "0");
        Assert.True(house.IsHouseCodeExist(1, "H1"));
        // The same code in another type is not a clash.
        Assert.False(house.IsHouseCodeExist(2, "H1"));
        Assert.False(house.IsHouseCodeExistForUpdate(h2, 1, "H2"));
        Assert.True(house.IsHouseCodeExistForUpdate(h2, 1, "H1"));
        // After H1 is rented, H2 is the only for-rent house still free. H3, saved with for_rent
        // "0", is the only house in the free-rent list.
        house.SetRentHousStatus("H1");
        Assert.Equal("H2", One(house.LoadUnRentedHouseInformation())["code"]);
        Assert.Equal("H3", One(house.LoadFreeRentHouseInformation())["code"]);
    }

    [Fact]
    public void PricesAreRecordedAndImproved()
    {
        AssetPriceMaintinanceController price = new();
        int q = Material("C1", 1), h = House("H1", "1");
        Assert.True(price.SaveAssetPriceData(Row("qusaquse_id", S(q), "estimated_price", "100")));
        Assert.True(price.SaveAssetPriceData(Row("house_id", S(h), "estimated_price", "2000")));
        // Material and house prices are looked up by separate calls, each keyed by the asset's own
        // id.
        int p = Id(price.CheckEstimatedAssetPrice(q)), hp = Id(price.CheckEstimatedHousetPrice(h));
        Assert.Equal(p, Id(price.LoadEstimatedAssetPriceByCode("C1")));
        Assert.True(price.UpdateAssetPriceData(Row("id", S(p), "estimated_price", "120")));
        Assert.Equal(120.0, price.LoadEstimatedAssetPrice(p).Rows[0]["estimated_price"]);
        // Improving a house price stores improved_price and its date beside the estimate, while
        // estimated_price stays 2000, as the asserts below show.
        Assert.True(price.UpdateAssetImprovedPriceData(Row("id", S(hp), "improved_price", "2500", "improved_date", "2024-03-01")));
        Assert.Equal(2500.0, One(house.LoadRentHouseInformationToImprove())["improved_price"]);
        Assert.Equal(2000.0, price.LoadAssetPriceInformation(hp).Rows[0]["estimated_price"]);
        // Material and house price rows share one list, giving 2 rows.
        Assert.Equal(2, price.LoadAssetPriceInformation().Rows.Count);
    }

    [Fact]
    public void PurchaseRequestPassesItsStepsInOrder()
    {
        AssetPurchaseRequestController pr = new();
        Assert.True(pr.SaveAssetPurchaseRequest(Row("name", "Candles", "quantity", "50")));
        Assert.True(pr.SaveAssetPurchaseRequest(Row("name", "Carpet", "quantity", "1")));
        // b = a + 1 assumes the two requests got consecutive ids and that the list shows the first
        // request first.
        int a = Id(pr.LoadAssetPurchaseRequestInformation()), b = a + 1;
        string k = "Kebede", d = "2024-02-03";
        Assert.True(pr.UpdateAssetPurchaseRequest(Row("id", S(a), "quantity", "60")));
        // Assurance before any boss confirmation fails.
        Assert.False(pr.AssurePurchaseRequest(k, d, a));
        Assert.Equal(2, pr.LoadBossUnconfirmedPuchaseRequestList().Rows.Count);
        Assert.True(pr.SendBossPuchaseRequestConfirmationData(Row("id", S(a), "decision", "confirmed", "boss_name", "Abba")));
        Assert.True(pr.SendBossPuchaseRequestConfirmationData(Row("id", S(b), "decision", "rejected")));
        // Once rejected, a request cannot be confirmed: the boss decides only once.
        Assert.False(pr.SendBossPuchaseRequestConfirmationData(Row("id", S(b), "decision", "confirmed")));
        Assert.Equal(a, Id(pr.LoadBossConfirmedAssetPuchaseRequestList()));
        // Cancelling also needs a boss-confirmed request, so the rejected one gives false.
        Assert.False(pr.CancelPurchaseRequest(k, d, b));
        Assert.True(pr.AssurePurchaseRequest(k, d, a));
        Assert.Equal("assured", pr.LoadAssetPurchaseRequestInformation(a).Rows[0]["status"]);
    }

    [Fact]
    public void LentMaterialIsHandedOutAndComesBack()
    {
        // A kind "1" request for 5 of a stock of 10. It is cut to 4 before anyone confirms it.
        int t = Request("1", Material("C1", 10), "5");
        Assert.True(tr.UpdateTransactionData(Row("id", S(t), "quantity", "4")));
        Assert.Equal(t, Id(tr.LoadBossUnconfirmedTransactions()));
        Assert.True(Step(true, t));
        Assert.Equal(t, Id(tr.LoadFinanceUnconfirmedTransactions()));
        // The store keeper sees nothing until finance has confirmed.
        Assert.Empty(tr.LoadStoreKeeperUnconfirmedTransactions().Rows);
        // Assurance fails while finance has not yet decided.
        Assert.False(Assure(t));
        Assert.True(Step(false, t));
        Assert.Equal(t, Id(tr.LoadTransactionInformationWaiting()));
        Assert.True(Assure(t));
        // 10 − 4 = 6, so assurance takes the updated quantity out of stock.
        Assert.Equal(6, Available("C1"));
        Assert.Equal(t, Id(tr.LoadBorrowedAndRentedListTransactions()));
        Assert.Single(tr.LoadTransactionInformationForPermissionLetter(t).Rows);
        // The return letter has no data until the item comes back.
        Assert.Empty(tr.LoadTransactionInformationForReturningInformationLetter(t).Rows);
        // A house return on a material transaction is refused.
        Assert.False(tr.SaveHouseRetuns(t, "2024-01-09", "", "", 2));
        Assert.True(tr.SaveRetuns(Row("id", S(t), "returned_date", "2024-01-09", "return_store_keeper_id", "2")));
        // A second return for the same transaction is refused.
        Assert.False(tr.SaveRetuns(Row("id", S(t))));
        // The 4 come back: 6 + 4 = 10, and the loan leaves the borrowed list.
        Assert.Equal(10, Available("C1"));
        Assert.Empty(tr.LoadBorrowedAndRentedListTransactions().Rows);
        Assert.Equal("2024-01-09", tr.LoadTransactionInformationForReturningInformationLetter(t).Rows[0]["returned_date"]);
    }

    [Fact]
    public void RentedHouseIsTakenAndFreeAgainOnReturn()
    {
        // Two kind "2" requests for the same house, both fully approved.
        int h = House("H1", "1"), t = Request("2", h, "1", column: "house_id"), again = Request("2", h, "1", column: "house_id");
        Approve(t);
        Approve(again);
        Assert.True(Assure(t));
        // Once the first request is assured the house is taken, so the second cannot be assured.
        Assert.False(Assure(again));
        Assert.Empty(house.LoadUnRentedHouseInformation().Rows);
        Assert.Equal("H1", tr.LoadTransactionInformationForReturn(t).Rows[0]["house_code"]);
        // A material return on a house transaction is refused. The house return frees H1, so it
        // lists as unrented again.
        Assert.False(tr.SaveRetuns(Row("id", S(t))));
        Assert.True(tr.SaveHouseRetuns(t, "2024-06-01", "H1", "ok", 2));
        Assert.Single(house.LoadUnRentedHouseInformation().Rows);
    }

    [Fact]
    public void OverdueLoanIsInTheDeadlineList()
    {
        // The late loan has a return date already past, while the on-time loan uses the far-off
        // default. Both draw on the same material.
        int q = Material("C1", 10), late = Request("1", q, "1", "2020-01-01"), onTime = Request("2", q, "1");
        foreach (int t in new[] { late, onTime }) { Approve(t); Assert.True(Assure(t)); }
        // The id column comes back as a 64-bit integer, hence the cast to long.
        Assert.Equal((long)late, One(tr.LoadDeadLinePassedBorrowedAndRentedAssetList())["id"]);
    }

    [Fact]
    public void CancelledTransactionsChangeNoQuantity()
    {
        // From a stock of 5: kind "4" for 2, kind "3" for 9 (more than stock), and kind "1" for 1.
        int q = Material("C1", 5), sold = Request("4", q, "2"), tooMany = Request("3", q, "9"), refused = Request("1", q, "1");
        Approve(sold);
        Approve(tooMany);
        // A finance rejection after boss confirmation sets the status to cancelled.
        Assert.True(Step(true, refused) && Step(false, refused, "rejected"));
        Assert.Equal("cancelled", tr.LoadTransactionInformation(refused).Rows[0]["status"]);
        Assert.True(tr.CancelTransactionRequest("Kebede", sold, "2024-01-02"));
        Assert.False(Assure(sold));
        // 9 exceeds the 5 available, so assurance fails, and the stock stays at 5.
        Assert.False(Assure(tooMany));
        Assert.Equal(5, Available("C1"));
        // The oversized request still waits for the store keeper; the cancelled and refused ones
        // do not.
        Assert.Equal((long)tooMany, One(tr.LoadStoreKeeperUnconfirmedTransactions())["id"]);
    }
}
