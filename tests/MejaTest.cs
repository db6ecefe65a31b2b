/*
 * Tests for the game scene's layouts, room list, history window and seating. Each test registers
 * fresh accounts on the shared server and logs in through the login scene. It then calls the
 * scene's handlers directly and checks labels, sprites and popups. DuaBabak posts the requests a
 * playing client would send, so a table already has two rounds in its history before the room is
 * opened. Baris finds a room row by its three-digit label. Tests run one at a time against one
 * server, so different tests seed or take different tables and register names not used before.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Meja;

// Jobs 3 to 6: the layout, a room's tables, a table's history, and sitting down.
public class MejaTest
{
    // Two rounds that another player played at a table of room x20: a lost round, then a royal
    // flush at stage 2.
    static string DuaBabak(int meja)
    {
        // The table number goes out in two forms: MasukMeja gets it zero-padded, so 69 becomes
        // "069", while the refresh and leave requests get the plain "69".
        string lain = Daftar(1000), m = meja.ToString();
        // These fields are shared by both refresh requests; bnsroyal 400 is the value the room row
        // later shows in its royal flush column.
        string[] bonus = { "user", lain, "meja", m, "bnsroyal", "400", "bns5", "200", "bnsstr", "100", "bns4", "50", "credit", "0" };
        Kirim("MasukMeja", "user", lain, "meja", "0" + m);
        // A lost round: the deposit drops from 1000 to 990 and win is 0.
        Kirim("Refresh", bonus.Concat(new[] { "deposit", "990", "win", "0" }).ToArray());
        // The winning round adds coinmenang 5000 to 990, giving 5990. Status RF2 is shown as RF²
        // in the history, and the seven two-character cards in data come back in the history
        // window.
        Kirim("RefreshWin", bonus.Concat(new[] { "deposit", "5990", "coinmenang", "5000", "status", "RF2",
            "data", "hAhKhQhJh0c2d3", "tutup", "67", "keterangan", lain + " # TABLE 0" + m + " GET ROYAL FLUSH 10c" }).ToArray());
        // Leaving the table keeps its username column empty when the room is listed.
        Kirim("KeluarMeja", "user", lain, "meja", m, "deposit", "5990", "credit", "0");
        return lain;
    }

    /// <summary>
    /// First throws when no row has that label, so a missing table fails the test right here rather
    /// than later on a null.
    /// </summary>
    static TableDetail Baris(AllTable allTable, string meja)
    {
        return allTable.DetailTable.First(t => t.meja.text == meja);
    }

    [Fact]
    public void LayoutsPlaceTheScreenAndTakeTheBackground()
    {
        Masuk(Daftar(100));
        SelectGameTypeScript layar = Cari<SelectGameTypeScript>();

        // Both switches act on the game scene that is already loaded, so the same MenuPanel is
        // checked after each one; only the Original layout puts BetSatu at y 78.
        layar.ChangeGamesOriginal();
        Assert.Equal("Original", DataGlobal.instance.PilihanTipeGame);
        Assert.Equal("GambarBackground[2]", MenuPanel.instance.Background.sprite.name);
        Assert.Equal(78f, MenuPanel.instance.BetSatu.transform.localPosition.y);

        layar.ChangeGamesAllNew();
        Assert.Equal("Allnew", DataGlobal.instance.PilihanTipeGame);
        Assert.Equal("GambarBackground[0]", MenuPanel.instance.Background.sprite.name);
        Assert.NotEqual(78f, MenuPanel.instance.BetSatu.transform.localPosition.y);
    }

    [Fact]
    public void RoomRowsShowTablesAndTheirHistory()
    {
        // The rounds are posted before the room is opened, so the room's first fetch already
        // includes them.
        DuaBabak(69);
        AllTable allTable = BukaRoom(Daftar(100), false, "x20");

        Assert.Equal(10, allTable.DetailTable.Count(t => t.gameObject.activeSelf));
        TableDetail baris = Baris(allTable, "069");
        Assert.Equal("", baris.username.text);
        Assert.Equal("400", baris.royalflush.text);
        // The royal flush was sent after the lost round yet comes first, so the newest round leads
        // the history text.
        Assert.StartsWith(" <color=red>RF²</color> <color=black>/</color>", baris.history.text);
        // A table without rounds still gets the separator and an empty colour tag.
        Assert.Equal(" <color=black>/</color> <color=black></color>", Baris(allTable, "061").history.text);
        Baris(allTable, "061").SelectHistory();
        // Selecting the history of a table with no rounds leaves the window closed.
        Assert.False(Scenes.Object("HistoryDetail/WindowToActivate").activeSelf);
    }

    [Fact]
    public void HistoryShowsARoundWithItsCardsAndTheTwoLeftOutDimmed()
    {
        string lain = DuaBabak(70);
        AllTable allTable = BukaRoom(Daftar(100), false, "x20");
        HistoryDetail historyDetail = HistoryDetail.instance;

        Baris(allTable, "070").SelectHistory();
        // The window is filled from the server's reply, so the test waits for the table label
        // before checking anything.
        Tunggu(() => historyDetail.meja.text == "070");
        Assert.True(Scenes.Object("HistoryDetail/WindowToActivate").activeSelf);
        // Only rows active in the hierarchy are kept, ordered by id, so babak[0] is the royal
        // flush and babak[1] the lost round.
        TableHistory[] babak = Engine.Objects.Select(g => g.GetComponent<TableHistory>())
            .Where(t => t != null && t.gameObject.activeInHierarchy).OrderBy(t => t.id).ToArray();
        Assert.Equal(new[] { "<color=red>RF²</color>", "/" }, babak.Select(t => t.text.text));
        // The lost round's button is disabled, but calling its handler directly below still fills
        // the window, with win 0.
        Assert.False(babak[1].GetComponent<Button>().enabled);

        babak[1].ButtonClickedFunction();
        Assert.Equal("0", historyDetail.win.text);
        babak[0].ButtonClickedFunction();
        Assert.Equal(lain, historyDetail.username.text);
        Assert.Equal("5000", historyDetail.win.text);
        // The date is a two-digit day, a three-letter month and a four-digit year; the time is
        // hours and minutes.
        Assert.Matches(@"^\d\d [A-Z][a-z]{2} \d{4}$", historyDetail.tanggal.text);
        Assert.Matches(@"^\d\d:\d\d$", historyDetail.waktu.text);
        Image[] kartu = Enumerable.Range(0, 7).Select(i => Scenes.Object("HistoryDetail/kartu[" + i + "]").GetComponent<Image>()).ToArray();
        Assert.Equal("hA hK hQ hJ h0 c2 d3", string.Join(" ", kartu.Select(k => k.sprite.name)));
        // Only the sixth and seventh cards are drawn in a colour other than white, which marks
        // them as dimmed.
        Assert.Equal(new[] { false, false, false, false, false, true, true }, kartu.Select(k => !k.color.Equals(Color.white)));

        // Opened again, the table's two rows are used again and no third is spawned beside them.
        babak[1].ButtonClickedFunction();
        Baris(allTable, "070").SelectHistory();
        Tunggu(() => historyDetail.win.text == "5000");
        // The count includes objects that are not active: the two rows plus one more. A third
        // spawned row would make it four.
        Assert.Equal(1 + 2, Engine.Objects.Count(g => g.GetComponent<TableHistory>() != null));
    }

    // Jobs 4 to 6 while the server can't be reached: each says so, and the rooms open again after.
    [Fact]
    public void WithoutTheServerHistorySeatAndRoomSayTheConnectionFailed()
    {
        DuaBabak(68);
        AllTable allTable = BukaRoom(Daftar(1000), false, "x20");
        TanpaServer(() =>
        {
            Baris(allTable, "068").SelectHistory();
            // PopupTutup closes the canvas after the text appears, so the next wait can only pass
            // on a fresh popup.
            PopupTutup("PeringatanPlay", Gagal);
            Assert.False(Scenes.Object("HistoryDetail/WindowToActivate").activeSelf);

            Baris(allTable, "068").SelectMeja();
            PopupTutup("PeringatanPlay", Gagal);
            Assert.Equal("", MenuPanel.instance.Meja.text);

            allTable.ActivateWindowRoomx10();
            PopupTutup("PeringatanPlay", Gagal);
            // A room that fails to load leaves the AllTable window inactive.
            Assert.False(allTable.gameObject.activeSelf);
        });
        allTable.ActivateWindowRoomx10();
        // Once the server is started again, room x10 loads, and its first row is table 051.
        Tunggu(() => allTable.gameObject.activeSelf && allTable.DetailTable[0].meja.text == "051");
    }

    [Fact]
    public void SittingDownTakesTheTableAndMovingLeavesTheOldOne()
    {
        AllTable allTable = BukaRoom(Daftar(1000), false, "x10");
        Baris(allTable, "053").SelectMeja();
        MenuPanel menu = MenuPanel.instance;
        // The seat is confirmed from the server's reply, so the test waits for the table label.
        Tunggu(() => menu.Meja.text == "053");
        Assert.Equal("x10", DataGlobal.instance.RoomTable);
        Assert.Equal("10", menu.lbKali);
        Assert.Equal("50", menu.bPlay);
        Assert.Equal("A", menu.AngkaFull.text);
        Assert.Equal("400", menu.NilaiBonusRoyalFlush.text);
        // eData is seven two-character cards, a word and two digits from 1 to 7. Characters 12 and
        // 13 are the seventh card, and bTujuh must match it.
        Assert.Matches(@"^(\w\w){7} \w+ [1-7]{2}$", menu.eData);
        Assert.Equal(menu.eData.Substring(12, 2), menu.bTujuh);
        // Taking a seat closes the room window.
        Assert.False(allTable.gameObject.activeSelf);

        allTable.ActivateWindowRoomx10();
        Tunggu(() => Baris(allTable, "053").username.text == DataGlobal.instance.Username);
        Baris(allTable, "054").SelectMeja();
        Tunggu(() => menu.Meja.text == "054");
        // Moving from 053 to 054 shows this popup, and the listing that follows shows 053 free
        // again.
        Assert.Equal("ANDA TELAH MENINGGALKAN MEJA 053\nDAN PINDAH KE MEJA 054", Popup("PeringatanPlay"));
        allTable.ActivateWindowRoomx10();
        Tunggu(() => Baris(allTable, "054").username.text == DataGlobal.instance.Username);
        Assert.Equal("", Baris(allTable, "053").username.text);
    }

    [Fact]
    public void SittingDownIsRefusedWithoutDepositWithCreditLeftOrAtATableInUse()
    {
        AllTable allTable = BukaRoom(Daftar(0), false, "x10");
        Baris(allTable, "055").SelectMeja();
        // The refusal is checked with no wait, so a zero deposit is caught before any reply comes
        // back.
        Assert.Equal("DEPOSIT TIDAK CUKUP\nSILAHKAN ISI DEPOSIT TERLEBIH DAHULU", Popup("PeringatanPlay"));

        allTable = BukaRoom(Daftar(100), true, "x10");
        // The credit label is set by hand; seating reads it and refuses at once while it is not 0.
        MenuPanel.instance.AngkaCredit.text = "5";
        Baris(allTable, "055").SelectMeja();
        Assert.Equal("TIDAK BISA MASUK MEJA\nSILAHKAN 0 KREDIT TERLEBIH DAHULU", Popup("PeringatanPlay"));

        MenuPanel.instance.AngkaCredit.text = "0";
        // Another account takes table 052 on the server. That refusal comes from the server's
        // reply, hence the wait, and its popup shows the number without padding.
        Kirim("MasukMeja", "user", Daftar(100), "meja", "052");
        Baris(allTable, "052").SelectMeja();
        Tunggu(() => Popup("PeringatanPlay") == "MEJA 52 SEDANG DIPAKAI\nSILAHKAN PILIH MEJA LAIN");
        Assert.Equal("", MenuPanel.instance.Meja.text);
    }
}
