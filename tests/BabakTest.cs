/*
 * Plays rounds of MenuPanel through helpers imported from Meja. Each test seats a player with
 * Duduk, giving a code such as "X" or "3K", whether the original layout is used, and optionally a
 * room and deposit. It then calls the menu's methods and polls with Tunggu until the awaited state
 * appears. Progress is read through Lihat("bMouse"), expected at "1" to "3" after successive bets,
 * "9" after a winning deal, "6" once the win shows and "8" after the jackpot ladder. Kirim asks
 * the server what the game stored, compared in AESEncrypt form, and TanpaServer runs a block while
 * requests fail.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Meja;

// Jobs 7 to 15: a round at the table, in both layouts.
public class BabakTest
{
    [Fact]
    public void ColokCyclesBeforeTheBetAndIsStoredOnTheServer()
    {
        Duduk("X", false);
        // Two presses take the value to 3; MasukMeja is then polled until its reply holds the
        // encrypted "3", so the check also covers the server storing it.
        menu.UbahColok();
        menu.UbahColok();
        Assert.Equal("3", menu.AngkaFull.text);
        Tunggu(() => Kirim("MasukMeja", "user", Daftar(0), "meja", "001").Contains(AESEncrypt.Encrypt("3")));

        menu.bet();
        Assert.False(menu.TombolColok.interactable);
    }

    [Fact]
    public void BetRaisesStageByStageTurningTheCardsAndTakesTheDeposit()
    {
        Duduk("X", false);
        // From 1000, one bet of 10 leaves 990 and opens cards 1 and 3, with card 2 face down and
        // the last four not yet shown.
        Bet();
        Tunggu(() => menu.TombolDeal.interactable);
        Assert.Equal(menu.bSatu + " tutup " + menu.bTiga + " -- -- -- --", Kartu());
        Assert.Equal("990", menu.AngkaDeposit.text);
        Assert.Equal("5000", menu.NilaiRoyalFlush.text);

        // Each stage adds a card and raises the royal flush value by 5000: 5000 after one bet,
        // 10000 after two.
        Bet();
        Tunggu(() => (string)Lihat("bMouse") == "2" && menu.TombolDeal.interactable);
        Assert.Equal(menu.bSatu + " tutup " + menu.bTiga + " tutup " + menu.bLima + " -- --", Kartu());
        Assert.Equal("10000", menu.NilaiRoyalFlush.text);
        Bet();
        Tunggu(() => (string)Lihat("bMouse") == "3");
        Bet();
        Tunggu(() => Kartu().StartsWith("("));
        // Four bets of 10 take 1000 to 960. Replace turns "a b c" into "a) (b) (c", and the outer
        // pair completes it, so all seven cards are expected in parentheses.
        Assert.Equal("10", menu.BetEmpat.text);
        Assert.Equal("960", menu.AngkaDeposit.text);
        Assert.Equal("(" + Hand(1, 7).Replace(" ", ") (") + ")", Kartu());
    }

    // One bet, then the deal: a three of a kind.
    static void DealTigaKartu(bool original, string room = "10c", int deposit = 1000)
    {
        Duduk("3K", original, room, deposit);
        if (original)
        {
            // In the original layout a bet needs credit, and CoinPlus moves a stake from the
            // deposit into it, as the coin test shows.
            menu.CoinPlus();
        }
        Bet();
        Tunggu(() => (string)Lihat("bMouse") == "1" && menu.TombolDeal.interactable);
        menu.deal();
        Tunggu(() => menu.TombolBigSmall.interactable);
    }

    [Fact]
    public void DealTurnsTheRestAndShowsTheResultAndWin()
    {
        DealTigaKartu(false);
        // The third space-separated field of eData lists card positions as digits; with "25",
        // cards 2 and 5 of Hand(1, 7) are expected as "(k)" and the rest bare.
        string[] tutup = menu.eData.Split(' ')[2].Select(c => c.ToString()).ToArray();
        Assert.Equal(Hand(1, 7).Split(' ').Select((k, i) => tutup.Contains((i + 1).ToString()) ? "(" + k + ")" : k), Kartu().Split(' '));
        Assert.Equal("20", menu.NilaiAKingOf3.text);
        Assert.Equal("9", Lihat("bMouse"));
    }

    [Fact]
    public void TakingTheWinCountsItIntoTheDepositAndTheNextHandComes()
    {
        DealTigaKartu(false);
        string hand = menu.eData;
        // The first bet() while bMouse is "9" shows the win of 20; the second takes it, so the
        // next hand starts from 1000 - 10 + 20 = 1010.
        menu.bet();
        Tunggu(() => (string)Lihat("bMouse") == "6");
        Assert.Equal("20", menu.HasilWin.text);
        menu.bet();
        Tunggu(() => menu.eData != hand);
        Assert.Equal("1010", menu.AngkaDeposit.text);
        // The room's history, the text after histori":" in the PilihRoom reply, must begin with
        // the encrypted hand code and its space.
        Assert.StartsWith(AESEncrypt.Encrypt("3K "), Kirim("PilihRoom", "room", "10c").Split("histori\":\"")[1]);

        // The next bet clears the last result's background.
        Bet();
        Tunggu(() => (string)Lihat("bMouse") == "1");
        Assert.False(menu.BackgroundHasilPlay.gameObject.activeSelf);
        Assert.Null(menu.BackgroundHasilPlay.sprite);
    }

    [Fact]
    public void OriginalTakesTheWinIntoCredit()
    {
        DealTigaKartu(true, "x2");
        // Credit reads 0 once dealt; taking the win puts 100 into credit, and the deposit stays at
        // the 900 left after CoinPlus.
        Assert.Equal("0", menu.AngkaCredit.text);
        menu.bet();
        Tunggu(() => menu.AngkaCredit.text == "100");
        Assert.Equal("900", menu.AngkaDeposit.text);
    }

    [Fact]
    public void AShortDepositBetsWhatIsLeft()
    {
        Duduk("X", false, "10c", 16);
        // With 16 and a stake of 10, the first bet leaves 6, so the second can take only those 6,
        // leaving 0.
        Bet();
        Tunggu(() => (string)Lihat("bMouse") == "1");
        Bet();
        Tunggu(() => (string)Lihat("bMouse") == "2");
        Assert.Equal("6", menu.BetDua.text);
        Assert.Equal("0", menu.AngkaDeposit.text);
    }

    [Fact]
    public void BigSmallDrawsACardAndTheRoundEnds()
    {
        DealTigaKartu(false);
        string hand = menu.eData, l1 = menu.lSatu;
        menu.MulaiBigSmall();
        // Starting Big/Small shows the win doubled, from 20 to 40.
        Assert.Equal("40", menu.NilaiAKingOf3.text);
        menu.TombolBigSmall_Big();
        Tunggu(() => menu.HasilBigSmall.text != "");
        // Choosing Big loses here: the drawn lSatu, after its first character, lies within
        // "A23456", and the card shown before moves to lDua.
        Assert.Equal("SMALL", menu.HasilBigSmall.text);
        Assert.Contains(menu.lSatu.Substring(1), "A23456");
        Assert.Equal(l1, menu.lDua);
        Tunggu(() => menu.eData != hand);
        // The lost win leaves only the bet's loss, 1000 - 10 = 990, and MasukMeja's reply must
        // carry the encrypted lDua.
        Assert.Equal("990", menu.AngkaDeposit.text);
        Assert.Contains(AESEncrypt.Encrypt(menu.lDua), Kirim("MasukMeja", "user", Daftar(0), "meja", "001"));
    }

    [Fact]
    public void LeavingBigSmallTakesTheWin()
    {
        DealTigaKartu(false);
        string hand = menu.eData;
        menu.MulaiBigSmall();
        menu.ExitBigSmall();
        Tunggu(() => menu.eData != hand);
        // Leaving Big/Small keeps the 20: 1000 - 10 + 20 = 1010.
        Assert.Equal("1010", menu.AngkaDeposit.text);
    }

    [Fact]
    public void AJackpotHandFromTheServerRunsTheLadderIntoTheWin()
    {
        Duduk("X", false);
        Server.Perintah("jackpot " + nama + " J4K");
        Bet();
        Tunggu(() => (string)Lihat("bMouse") == "1" && menu.TombolDeal.interactable);
        menu.deal();
        // After this command the first deal shows J4K in lbKodeJP, and a second round opens
        // CanvasJackpot.
        Tunggu(() => (string)Lihat("lbKodeJP") == "J4K" && menu.TombolBetCollect.interactable);
        Bet();
        Tunggu(() => (string)Lihat("bMouse") == "1" && menu.TombolDeal.interactable);
        menu.deal();
        Tunggu(() => Scenes.Object("CanvasJackpot").activeSelf);
        Tunggu(() => (string)Lihat("bMouse") == "8");
        // Only the sum, 500, is checked while the ladder may still be counting; after bet() the
        // whole 500 is in HasilWin.
        Assert.Equal(500, int.Parse(menu.NilaiAKingOf4.text) + int.Parse(menu.HasilWin.text));
        menu.bet();
        Assert.Equal("0 500", menu.NilaiAKingOf4.text + " " + menu.HasilWin.text);
    }

    // Four full bets on a royal flush in a room past 20c: the bonus is 40 times their total.
    [Fact]
    public void TheRoyalFlushBonusIsFortyTimesTheBets()
    {
        Duduk("X", false, "x2", 2000);
        Server.Perintah("jackpot " + nama + " RF+4K");
        Bet();
        Tunggu(() => (string)Lihat("bMouse") == "1" && menu.TombolDeal.interactable);
        menu.deal();
        // The bonus is 8000 = 40 × 200, so the four bets total 200, 50 each in room x2.
        Tunggu(() => menu.eData.Contains(" RF4K ") && menu.TombolBetCollect.interactable);
        for (int i = 0; i < 4; i++)
        {
            Bet();
            // Runs the engine for 1.5 so each stage plays out before the next bet.
            Engine.Run(null, 1.5f);
        }
        Tunggu(() => menu.NilaiBonus.text != "0");
        Assert.Equal("8000", menu.NilaiBonus.text);
    }

    static float Buka(System.Action<MenuPanel> kecepatan)
    {
        Duduk("X", false);
        kecepatan(menu);
        // Measures engine time from the bet until bMouse reaches "1", with the chosen card speed
        // in effect.
        float mulai = Engine.time;
        Bet();
        Tunggu(() => (string)Lihat("bMouse") == "1");
        return Engine.time - mulai;
    }

    [Fact]
    public void CardSpeedChangesHowFastCardsTurn()
    {
        float lambat = Buka(m => m.KecepatanBukaanKartuLambat());
        float cepat = Buka(m => m.KecepatanBukaanKartuCepat());
        // Slow takes 1.0 to 1.1 and fast 0.6 to 0.7.
        Assert.InRange(lambat, 1.0f, 1.1f);
        Assert.InRange(cepat, 0.6f, 0.7f);
    }

    [Fact]
    public void CoinInAndOutMoveOneStakeBetweenDepositAndCredit()
    {
        Duduk("X", true, "x2", 150);
        menu.CoinPlus();
        // From 150, the first press takes 100 from the deposit and shows 50 credit; the second can
        // take only the remaining 50 and shows 75, so here credit reads half the deposit moved.
        Assert.Equal("50 50", menu.AngkaCredit.text + " " + menu.AngkaDeposit.text);
        Assert.True(menu.TombolBetCollect.interactable);
        menu.CoinPlus();
        Assert.Equal("75 0", menu.AngkaCredit.text + " " + menu.AngkaDeposit.text);
        Assert.False(menu.TombolCoinPlus.interactable);
        menu.CoinMinus();
        menu.CoinMinus();
        Assert.Equal("0 150", menu.AngkaCredit.text + " " + menu.AngkaDeposit.text);
        Assert.False(menu.TombolCoinMinus.interactable);
        Assert.False(menu.TombolBetCollect.interactable);
    }

    [Fact]
    public void LeavingTheTableWaitsForTheRoundAndFreesTheTable()
    {
        Duduk("X", false);
        Bet();
        // Leaving mid-round is refused with a warning; the round is dealt out before trying again.
        menu.KeluarMeja();
        Assert.Equal("SEBELUM DIAKHIRI\nLANJUTKAN PERMAINAN DAHULU", Popup("PeringatanPlay"));
        Tekan(menu.TombolDeal, menu.deal);
        Tunggu(() => menu.BetSatu.text == "0" && menu.TombolBetCollect.interactable);
        menu.KeluarMeja();
        // Once the player has left, the table field is cleared, AwalMain reports "null" for the
        // player, and the room list holds an encrypted "null".
        Tunggu(() => menu.Meja.text == "");
        Assert.Equal("null", Kirim("AwalMain", "user", nama));
        Assert.Contains(AESEncrypt.Encrypt("null"), Kirim("PilihRoom", "room", "10c"));
    }

    // Jobs 9, 11 and 15 while the server can't be reached: the round's end, Big/Small's end and
    // leaving the table each say so, and Big/Small ends all the same.
    [Fact]
    public void WithoutTheServerTheRoundsRequestsSayTheConnectionFailed()
    {
        Duduk("X", false);
        Bet();
        Tunggu(() => (string)Lihat("bMouse") == "1" && menu.TombolDeal.interactable);
        TanpaServer(() =>
        {
            menu.deal();
            PopupTutup("PeringatanPlay", Gagal);
        });

        DealTigaKartu(false);
        string hand = menu.eData;
        menu.MulaiBigSmall();
        TanpaServer(() =>
        {
            menu.TombolBigSmall_Big();
            PopupTutup("PeringatanPlay", Gagal);
        });
        // Big/Small still ends, and the next hand comes once the server answers again.
        Tunggu(() => menu.eData != hand);

        DealTigaKartu(false);
        hand = menu.eData;
        menu.MulaiBigSmall();
        TanpaServer(() =>
        {
            menu.ExitBigSmall();
            PopupTutup("PeringatanPlay", Gagal);
        });
        Tunggu(() => menu.eData != hand);

        Duduk("X", false);
        TanpaServer(() =>
        {
            menu.KeluarMeja();
            PopupTutup("PeringatanPlay", Gagal);
            // The failed request leaves the player seated at 001.
            Assert.Equal("001", menu.Meja.text);
        });
    }

    [Fact]
    public void OriginalCantLeaveWithCreditLeft()
    {
        Duduk("X", true, "x2");
        menu.CoinPlus();
        menu.KeluarMeja();
        Assert.Equal("KREDIT MASIH TERSISA\nSILAHKAN 0 KAN KREDIT DAHULU", Popup("PeringatanPlay"));
        // Credit left in the original layout blocks leaving, and the player stays at 031.
        Assert.Equal("031", menu.Meja.text);
    }
}
