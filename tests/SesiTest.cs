/*
 * Tests for what the game scene does on its own once logged in, and how a session ends. The
 * server's Perintah commands push events such as transfers, port states and chat flags. The
 * scene's timed checks pick these up, and the tests wait for the popup or state that follows.
 * Engine.Run moves simulated time forward, and Engine.Ended reports that the app has ended. The
 * last two tests use Duduk, so the player sits at a table of a server chosen for hand X. They then
 * check through AwalMain and CekPort what the server has kept after the app ends.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;
using static Meja;

// Jobs 16 to 22: what runs by itself, and the ends of a session.
public class SesiTest
{
    [Fact]
    public void StartShowsTheFirstMessageAndTheTickerScrollsToTheNextAnnouncement()
    {
        // A fresh server with seed 1, so the first message and the announcements start from a
        // known state.
        ServerBaru(1);
        Masuk(Daftar(100));
        Tunggu(() => Popup("PesanPertama") != null);
        Assert.Equal("SELAMAT DATANG\nSELAMAT BERMAIN DAN SEMOGA BERUNTUNG", Popup("PesanPertama"));
        TextMeshProUGUI ticker = Scenes.Object("TextBerjalan").GetComponent<TextMeshProUGUI>();
        string pertama = ticker.text;
        float x = ticker.transform.localPosition.x;
        Engine.Run(null, 1f);
        // The ticker moves left by 100 units per second, within 5 units.
        Assert.Equal(x - 100f, ticker.transform.localPosition.x, 5f);
        // Timeout: the text's width plus 652, at 100 units a second, plus 2 seconds; a width of
        // 548 gives 12 + 2 = 14 seconds.
        Tunggu(() => ticker.text != pertama, (ticker.preferredWidth + 652f) / 100f + 2f);

        string lain = Daftar(1000);
        Kirim("MasukMeja", "user", lain, "meja", "001");
        Kirim("RefreshWin", "user", lain, "meja", "1", "bnsroyal", "400", "bns5", "200", "bnsstr", "100", "bns4", "50",
            "deposit", "5990", "credit", "0", "coinmenang", "5000", "status", "RF1", "data", "hAhKhQhJh0c2d3", "tutup", "67",
            "keterangan", lain + " # TABLE 001 GET ROYAL FLUSH 10c");
        // The ticker drops the " #" from keterangan, and the new announcement only appears after
        // the ones before it, hence the longer wait.
        Tunggu(() => ticker.text == lain + " TABLE 001 GET ROYAL FLUSH 10c", 30f);
    }

    // The popup a transfer opens, its rich-text tags left out.
    static string Kiriman(string perintah, string popup)
    {
        // The canvas is closed first, so the wait below sees the popup for this transfer, not an
        // earlier one.
        Scenes.Object(popup + "Canvas").SetActive(false);
        Server.Perintah(perintah);
        Tunggu(() => Popup(popup) != null);
        // Tags such as colour markup are removed, so only the plain text is compared.
        return System.Text.RegularExpressions.Regex.Replace(Popup(popup), "<[^>]*>", "");
    }

    [Fact]
    public void EachKindOfTransferReachesTheDepositWithItsPopup()
    {
        string nama = Daftar(100);
        Masuk(nama);
        // Deposit steps: 100 + 500 = 600, and a correction of 200 leaves 400.
        Assert.Equal("DEPOSIT DITAMBAH SEBESAR :\n500c\nTERIMA KASIH", Kiriman("deposit " + nama + " 500", "PeringatanPlay"));
        Assert.Equal("600", menu.AngkaDeposit.text);
        Assert.Equal("DEPOSIT DIRALAT SEBESAR :\n200c\nTERIMA KASIH", Kiriman("deposit " + nama + " -200", "PeringatanPlay"));
        Assert.Equal("50c", Kiriman("cashback " + nama + " 50", "PeringatanCashBack"));
        Assert.Equal("TRANSFER DEPOSIT DARI : ANDI\nSEBESAR : 100c", Kiriman("transfer andi " + nama + " 100", "PeringatanPlay"));
        // The cashback of 50 and the transfer of 100 bring 400 to 550.
        Assert.Equal("550", menu.AngkaDeposit.text);
        Tunggu(() => (bool)Lihat("CekKirimanDeposit"));
        // The server's own login reply starts with 550 as well, so the client and the server
        // agree.
        Assert.StartsWith("550>", AESEncrypt.Decrypt(Kirim("Login", "user", nama, "password", "rahasia1")));

        // A check that fails while the server can't be reached doesn't end the checks.
        TanpaServer(() => Engine.Run(null, 2f));
        // After two offline seconds, the next transfer still arrives.
        Assert.Equal("DEPOSIT DITAMBAH SEBESAR :\n5c\nTERIMA KASIH", Kiriman("deposit " + nama + " 5", "PeringatanPlay"));
    }

    [Fact]
    public void SessionCheckPlaysTheClosingSoundOrEndsTheApp()
    {
        string nama = Daftar(100);
        Masuk(nama);
        AudioSource suara = DataGlobal.instance.GetComponent<AudioSource>();
        Server.Perintah("port " + nama + " TUTUP");
        // A TUTUP port state plays the closing clip but leaves the app running.
        Tunggu(() => suara.isPlaying && suara.clip.name == "Tutup");
        Assert.False(Engine.Ended);

        Server.Perintah("port " + nama + " 0");
        // A port state of 0 ends the app.
        Tunggu(() => Engine.Ended);
    }

    [Fact]
    public void AFlaggedMessageOpensTheChat()
    {
        string nama = Daftar(100);
        Masuk(nama);
        Cari<SelectGameTypeScript>().ChangeGamesAllNew();
        // Four seconds pass without the chat opening, so it only opens because of the flagged
        // message.
        Engine.Run(null, 4f);
        Assert.False(Scenes.Object("ChatCanvas").activeSelf);
        Server.Perintah("pesan " + nama);
        Tunggu(() => Scenes.Object("ChatCanvas").activeSelf);
        // Once the chat is open, the message check is no longer scheduled.
        Assert.False(MenuPanel.instance.IsInvoking("CekPesan"));
    }

    [Fact]
    public void IdleCardsFlashUntilStopped()
    {
        Masuk(Daftar(100));
        Cari<SelectGameTypeScript>().ChangeGamesAllNew();
        SpriteRenderer[] kartu = (SpriteRenderer[])Lihat("Kartu");
        Tunggu(() => kartu[3].sprite != null);
        // The idle row shows jR, tutup and jB in positions 1 to 3.
        Assert.Equal("jR tutup jB", string.Join(" ", kartu.Skip(1).Take(3).Select(k => k.sprite.name)));
        MenuPanel.instance.KartuFlashStop();
        Assert.False(MenuPanel.instance.IsInvoking("KartuFlash"));
        // Stopping cancels the flash and clears every card sprite.
        Assert.All(kartu, k => Assert.Null(k.sprite));
    }

    [Fact]
    public void SuspendingKeepsTheTableAndTheNextLoginResumesItAsItWas()
    {
        Duduk("X", false);
        Bet();
        // bMouse reads "1" after the first bet is taken, before the second is pressed.
        Tunggu(() => (string)Lihat("bMouse") == "1");
        Bet();
        string hand = menu.eData, kartu = Kartu();
        menu.MenuSampingGantung();
        Tunggu(() => Engine.Ended);
        // Anything but "null" from AwalMain means the server kept the suspended table.
        Assert.NotEqual("null", Kirim("AwalMain", "user", nama));

        Masuk(nama);
        Cari<SelectGameTypeScript>().ChangeGamesAllNew();
        Tunggu(() => menu.Meja.text == "001");
        Assert.Equal(hand, menu.eData);
        // Two bets of 10 each, taken from the 1000 deposit, leave 980.
        Assert.Equal("10 10 980", menu.BetSatu.text + " " + menu.BetDua.text + " " + menu.AngkaDeposit.text);
        Assert.Equal(kartu, Kartu());
        Tekan(menu.TombolDeal, menu.deal);
        // After the deal, the first card is dimmed, which shows the resumed hand plays on.
        Tunggu(() => Kartu().StartsWith("("));

        // Without the server, the first layout choice says the table can't be fetched.
        Masuk(nama);
        TanpaServer(() =>
        {
            Cari<SelectGameTypeScript>().ChangeGamesAllNew();
            PopupTutup("PeringatanPlay", Gagal);
        });
    }

    [Fact]
    public void QuittingWithSomethingAtStakeSuspendsElseLeavesAndLogsOut()
    {
        Duduk("X", true, "x2");
        // Adding a coin puts something at stake, so quitting suspends the table instead of leaving
        // it.
        menu.CoinPlus();
        Application.Quit();
        Tunggu(() => Engine.Ended);
        Assert.NotEqual("null", Kirim("AwalMain", "user", nama));

        Duduk("X", true, "x2");
        string port = DataGlobal.instance.Port;
        // CekPort answers 1 while the player is logged in on this port.
        Assert.Equal("1", Kirim("CekPort", "user", nama, "ip", "-", "port", port));
        Application.Quit();
        Tunggu(() => Engine.Ended);
        // With nothing at stake, quitting leaves the table and logs out, so AwalMain returns
        // "null" and CekPort returns 0.
        Assert.Equal("null", Kirim("AwalMain", "user", nama));
        Assert.Equal("0", Kirim("CekPort", "user", nama, "ip", "-", "port", port));
    }
}
