/*
 * Tests kifya records (reason, amount, payer, date), wochi records that go through a boss decision
 * and then finance, and mebea records (giver, description, date). The constructor saves one reason
 * before each test and keeps its id as a string in reason for the rows the tests build. A wochi
 * must be confirmed by the boss before finance can assure or cancel it through the kifya
 * controller. Each list holds only records in its own state.
 */
using System.Data;
using System.Linq;
using Xunit;
using ZENNORIA.FinancialControllers;
using ZENNORIA.LookUpControllers;

namespace ZENNORIA.Tests
{
    public class FinanceTests : Database
    {
        private readonly LiyuLiyuKifyawochController kifya = new();
        private readonly LiyuliyuWochiwochController wochi = new();
        private readonly string reason;

        public FinanceTests()
        {
            new KifyaNamesController().SaveKifyaNamesData(Row("name", "Tithe"));
            // The database is fresh, so the only reason saved is row 0.
            reason = Id(new KifyaNamesController().LoadKifyaNames()).ToString();
        }

        private int Request(string date)
        {
            Assert.True(wochi.SaveLiyuLiyuWochi(Row("kifya_name_id", reason, "wochi_date", date)));
            // Takes the last listed id, so the list must end with the newest wochi.
            return Ids(wochi.LoadLiyuLiyuWochiInformation()).Last();
        }

        private const string Day = "2024-02-03";

        private bool Boss(int id, string decision)
        {
            return wochi.SendBossWochiConfirmationData(Row("id", id.ToString(), "decision", decision, "boss_name", "Boss"));
        }

        private static int[] Ids(DataTable table)
        {
            // Reads the id of every row, in list order.
            return Enumerable.Range(0, table.Rows.Count).Select(i => Id(table, i)).ToArray();
        }

        [Fact]
        public void PaymentsAreRecordedListedAndEdited()
        {
            Assert.True(kifya.SavaKifyaData(Row("kifya_name_id", reason, "amount", "150.5", "payer", "Almaz", "kifya_date", "2024-03-02")));
            kifya.SavaKifyaData(Row("kifya_name_id", reason, "amount", "80", "payer", "Kebede", "kifya_date", "2024-03-01"));
            DataTable list = kifya.LoadKifyaInformation();
            // The list is ordered by date, so the later-saved record dated 2024-03-01 comes first.
            Assert.Equal("Kebede", list.Rows[0]["payer"]);
            // Rows carry the reason's name joined in.
            Assert.Equal("Tithe", list.Rows[1]["kifya_name_name"]);
            int id = Id(list, 1);
            Assert.True(kifya.UpdateKifyaData(Row("id", id.ToString(), "amount", "200")));
            // The amount is read back as the double 200.0.
            Assert.Equal(200.0, kifya.LoadKifyaInformation(id).Rows[0]["amount"]);
        }

        [Fact]
        public void ExpensesPassTheBossAndFinance()
        {
            int first = Request("2024-01-01"), second = Request("2024-01-02");
            Assert.True(wochi.UpdateLiyuLiyu(Row("id", first.ToString(), "amount", "250")));
            // The boss list shows both records in request order.
            Assert.Equal(new[] { first, second }, Ids(wochi.LoadWOchiInformationForBoss()));
            Assert.True(Boss(first, "confirmed"));
            Assert.True(Boss(second, "confirmed"));
            // Finance user 7 assures the first record and cancels the second.
            Assert.True(kifya.AssureWochiProcess(first, 7, Day));
            Assert.True(kifya.CancelWochiProcess(second, 7, Day));
            DataRow letter = wochi.LoadWithdrawalInformationForLetter(first).Rows[0];
            // finance_user_id comes back as a 64-bit integer, and the letter carries the updated
            // amount of 250.
            Assert.Equal(new object[] { "assured", 250.0, 7L, "Tithe" }, new[] { letter["status"], letter["amount"], letter["finance_user_id"], letter["kifya_name_name"] });
            Assert.Equal("cancelled", wochi.LoadLiyuLiyuWochiInformation(second).Rows[0]["status"]);
        }

        [Fact]
        public void ListsHoldOnlyTheirStateAndRejectedNeverReachesFinance()
        {
            int requested = Request("2024-01-01"), rejected = Request("2024-01-02"), confirmed = Request("2024-01-03");
            // Finance cannot assure before the boss has decided.
            Assert.False(kifya.AssureWochiProcess(requested, 7, Day));
            // An unknown decision is refused and leaves the record awaiting the boss.
            Assert.False(Boss(requested, "maybe"));
            Assert.True(Boss(rejected, "rejected"));
            Assert.True(Boss(confirmed, "confirmed"));
            // A second boss decision is refused.
            Assert.False(Boss(rejected, "confirmed"));
            Assert.Equal(new[] { requested }, Ids(wochi.LoadBossUnConfirmedWochiInformationForBoss()));
            // A rejected record gives no row in the boss view.
            Assert.Empty(wochi.LoadWOchiInformationForBoss(rejected).Rows);
            Assert.Equal(new[] { confirmed }, Ids(wochi.LoadBossConfirmedWochiInformationForBoss()));
            Assert.Single(wochi.LoadBossCOnfirmedWochiInformationForBoss(confirmed).Rows);
            // A rejected record never reaches finance.
            Assert.False(kifya.AssureWochiProcess(rejected, 7, Day));
            Assert.True(kifya.AssureWochiProcess(confirmed, 7, Day));
            // An assured record leaves the boss-confirmed list.
            Assert.Empty(wochi.LoadBossConfirmedWochiInformationForBoss().Rows);
        }

        [Fact]
        public void OfferingsAreRecordedListedAndEdited()
        {
            NiwayeMebeaController mebea = new();
            Assert.True(mebea.SavaMebea(Row("giver", "Almaz", "description", "Carpet", "mebea_date", "2024-05-02")));
            mebea.SavaMebea(Row("giver", "Kebede", "description", "Candles", "mebea_date", "2024-05-01"));
            DataTable list = mebea.LoadMebeaInformation();
            // Offerings are also ordered by date, so the later-saved one comes first.
            Assert.Equal("Kebede", list.Rows[0]["giver"]);
            int id = Id(list, 1);
            Assert.True(mebea.UpdateMebea(Row("id", id.ToString(), "description", "Rugs")));
            Assert.Equal("Rugs", mebea.LoadMebeaInformation(id).Rows[0]["description"]);
        }
    }
}
