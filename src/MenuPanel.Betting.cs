/*
 * Runs the betting side of a card-game panel in two modes chosen by
 * DataGlobal.instance.PilihanTipeGame, "Original" and "Allnew". Amounts are kept as text in UI
 * labels and string fields, and each method parses them with int.Parse, computes, and writes them
 * back, so the labels themselves are the shared state. bet() is the button entry point: the state
 * strings bKlik and bMouse decide whether it starts or continues a round through play(), or pays
 * out a win through timers or quick-settle methods. play() takes a stake from the deposit (Allnew,
 * scaled by Kali from lbKali) or from credit (Original) and writes it into one of four bet labels.
 * It then refreshes the payout table and bonus counters through Tambah1 and Bonus, and starts a
 * repeating card reveal. CoinPlus and CoinMinus move units between deposit and credit and refresh
 * which coin buttons are enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System;
using UnityEngine.Networking;

public partial class MenuPanel : MonoBehaviour
{
    //? Update Colok baru
    IEnumerator UpdateColok()
    {
        // Coroutine that posts the table number, the username and the current colok value, each
        // passed through AESEncrypt.Encrypt, to DataStatic.UbahColok. Nothing here reads the
        // response.
        WWWForm form = new WWWForm();
        // The table text goes through int.Parse and back to a string, so "007" or " 7 " is sent as
        // "7". Non-numeric text throws here, before any request is built.
        form.AddField("meja", AESEncrypt.Encrypt(Convert.ToString(int.Parse(Meja.text))));
        form.AddField("user", AESEncrypt.Encrypt(Username.text));
        form.AddField("colok", AESEncrypt.Encrypt(AngkaFull.text));
        using UnityWebRequest www = UnityWebRequest.Post(DataStatic.UbahColok, form);
        yield return www.SendWebRequest();
    }

    /// <summary>
    /// Puts the panel into its idle state: in Original mode the payout labels get alternating
    /// yellow and white colors. If FormMain is set, the KartuFlash animation is (re)started.
    /// </summary>
    private void Mati()
    {
        if(DataGlobal.instance.PilihanTipeGame == "Original")
        {
            M1.color = Color.yellow; M2.color = Color.white; X.color = Color.yellow; Dua.color = Color.white; RoyalFlush.color = Color.yellow; 
            FiveOfKind.color = Color.white; StraightFlush.color = Color.yellow; FourOfKind.color = Color.white; NilaiRoyalFlush.color = Color.yellow;
            NilaiAKingOf5.color = Color.white; NilaiStraightFlush.color = Color.yellow; NilaiAKingOf4.color = Color.white;
        }
        if (FormMain)
        {
            // The position is reset before the IsInvoking check, so an animation that is already
            // running also jumps back to its first step.
            PosisiKartuFlash = 0;
            // The guard keeps a second repeating schedule from stacking on top of a running one,
            // which would make the flash advance twice per interval.
            if (!IsInvoking("KartuFlash"))
            {
                // The first flash step comes after 1 second, then one every
                // KecepatanBukaanKartuFlash seconds until Hidup cancels it.
                InvokeRepeating("KartuFlash", 1f, KecepatanBukaanKartuFlash);
            }
            FlashAktif = true;
        }
    }
    /// <summary>
    /// Leaves the idle state. The flash is stopped and reset only when it is actually scheduled,
    /// but Merah always runs, so the labels turn red even when no flash was active.
    /// </summary>
    private void Hidup()
    {
        if (IsInvoking("KartuFlash"))
        {
            CancelInvoke("KartuFlash");
            ResetFlash();
            FlashAktif = false;
        }
        Merah();
    }
    /// <summary>
    /// Recolors all payout labels red. It only does this in Original mode; in Allnew mode it
    /// changes nothing.
    /// </summary>
    private void Merah()
    {
        if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            M1.color = Color.red; M2.color = Color.red; X.color = Color.red; Dua.color = Color.red; RoyalFlush.color = Color.red;
            FiveOfKind.color = Color.red; StraightFlush.color = Color.red; FourOfKind.color = Color.red; NilaiRoyalFlush.color = Color.red;
            NilaiAKingOf5.color = Color.red; NilaiStraightFlush.color = Color.red; NilaiAKingOf4.color = Color.red;
        }
    }

    /// <summary>
    /// Clears every card renderer's sprite and resets its tint to white, so a new deal starts from
    /// blank, untinted cards.
    /// </summary>
    private void HapusKartu()
    {
        foreach (SpriteRenderer KartuSr in Kartu)
        {
            KartuSr.sprite = null;
            KartuSr.color = Color.white;
        }
    }
    /// <summary>
    /// Hides the logo background in both modes. Allnew also hides the result background and drops
    /// its sprite so an old result image cannot reappear.
    /// </summary>
    private void BackgroundAktif()
    {
        BackgroundLogoPlay.gameObject.SetActive(false);
        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            BackgroundHasilPlay.gameObject.SetActive(false);
            BackgroundHasilPlay.sprite = null;
        }
    }
    //? Pemilihan Fungsi Key BET All New / Asli
    public void bet()
    {
        // bKlik "0" is the staking phase and "1" the payout phase. Within each, bMouse selects the
        // step: "0" to "3" are the four stake stages that play() handles, and "5", "6", "8", "9"
        // and "10" are payout actions.
        if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            if (bKlik == "0")
            {
                // With zero credit, the idle flash starts only if nothing is staked on the first
                // bet and no flash is already scheduled. The checks compare label text, so only an
                // exact "0" counts as empty.
                if (AngkaCredit.text == "0")
                {
                    if ((BetSatu.text == "0") && (!IsInvoking("KartuFlash")))
                    {
                        Mati();
                    }
                }
                else if ((bMouse == "0") || (bMouse == "1") || (bMouse == "2") || (bMouse == "3"))
                {
                    // With credit left, any stake stage continues to play(), which deducts the
                    // next stake.
                    play();
                }
            }
            else if (bKlik == "1")  //? Saat fungsi Win dan lanjutin bayarin
            {
                if (bMouse == "9")
                {
                    // The pending TimerTakeCoinWin is cancelled first so it cannot run alongside
                    // the TimerNilai payout scheduled below.
                    CancelInvoke("TimerTakeCoinWin");
                    ImageTombolBet.sprite = ImageTombolBetSprites[0];
                    DataGlobal.instance.SoundWinHarian();
                    TombolBigSmall.interactable = false;
                    Invoke("TimerNilai", 0.02f);
                }
                else if (bMouse == "5")
                {
                    // bMouse becomes "7" before Nilaicepat runs. bet() has no branch for "7", so
                    // further presses do nothing here until something else changes bMouse.
                    bMouse = "7";
                    CancelInvoke("TimerTakeCoinWin");
                    ImageTombolBet.sprite = ImageTombolBetSprites[0];
                    Nilaicepat();
                }
                else if (bMouse == "8")
                {
                    CancelInvoke("TimerTakeCoinWin");
                    ImageTombolBet.sprite = ImageTombolBetSprites[0];
                    NilaicepatJP();
                }
            }
        }
        else if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            if (bKlik == "0") //? Play Start klik 0 / Recycle //? Saat persiapan
            {
                // The deposit is parsed on every press, so the checks below always use the label
                // as it is now.
                NilaiDeposit = int.Parse(AngkaDeposit.text);

                if (NilaiDeposit == 0)
                {
                    if ((BetSatu.text == "0") && (!IsInvoking("KartuFlash")))
                    {
                        Mati();
                    }
                }
                else if ((NilaiDeposit > 0) && ((bMouse == "0") || (bMouse == "1") || (bMouse == "2") || (bMouse == "3")))
                {
                    // PlayRoom is the deposit threshold: "10c" gives 10, "20c" gives 20, and any
                    // other room gives 50 times Kali (Kali 2 gives 100).
                    Kali = int.Parse(lbKali);
                    if (Room.text == "10c")
                    {
                        PlayRoom = 10;
                    }
                    else if (Room.text == "20c")
                    {
                        PlayRoom = 20;
                    }
                    else
                    {
                        PlayRoom = 50 * Kali;
                    }

                    // A deposit above the threshold always plays. Otherwise play() runs only when
                    // the whole units (deposit / Kali, integer division) are even. With Kali 5,
                    // deposit 20 gives 4 and plays, while 15 or 17 give 3 and do nothing.
                    if (NilaiDeposit > PlayRoom)                    //? Saat steps mau persiapan play / Recycle
                    {
                        play();
                    }
                    else if ((NilaiDeposit / Kali) % 2 == 0)
                    {
                        play();
                    }
                }
            }
            else if (bKlik == "1")  //? Saat fungsi Win dan lanjutin bayarin
            {
                if (bMouse == "9")
                {
                    CancelInvoke("TimerTakeCoinWin");
                    ImageTombolBet.sprite = ImageTombolBetSprites[0];
                    DataGlobal.instance.SoundWinHarian();
                    TombolBigSmall.interactable = false;
                    // Unlike Original mode, Allnew also shows the win label during this payout.
                    HasilWin.gameObject.SetActive(true);
                    Invoke("TimerNilai", 0.02f);
                }
                else if (bMouse == "5")
                {
                    bMouse = "7";
                    CancelInvoke("TimerTakeCoinWin");
                    ImageTombolBet.sprite = ImageTombolBetSprites[0];
                    Nilaicepat();
                }
                else if (bMouse == "6")
                {
                    // Switching to "10" makes the next bet press take the quick-settle branch
                    // below instead of starting another countdown. The collect button is enabled
                    // before the countdown begins.
                    bMouse = "10";
                    TombolBetCollect.interactable = true;
                    CancelInvoke("TimerTakeCoinWin");
                    ImageTombolBet.sprite = ImageTombolBetSprites[0];
                    ClearHasilPerhitungan();
                    DataGlobal.instance.SoundWinHarian();
                    // TimerDepositWin repeats with almost no delay, moving the win into the
                    // deposit one unit per call until it cancels itself at zero.
                    InvokeRepeating("TimerDepositWin", 0.000f, 0.0001f);
                }
                else if (bMouse == "8")
                {
                    CancelInvoke("TimerTakeCoinWin");
                    ImageTombolBet.sprite = ImageTombolBetSprites[0];
                    NilaicepatJP();
                }
                else if (bMouse == "10")
                {
                    // A press during the countdown settles whatever is left of the win in one
                    // step.
                    NilaiCepatDepositWin();
                }
            }
        }
    }

    //? Sembunyikan Tulisan Score
    private void ClearHasilPerhitungan()
    {
        // Empties the score text and hides the ten payout-value labels. Every label, plus
        // HasilWin, goes back to white; HasilWin stays visible.
        HasilPerhitungan.text = "";
        NilaiRoyalFlush.gameObject.SetActive(false);
        NilaiAKingOf5.gameObject.SetActive(false);
        NilaiStraightFlush.gameObject.SetActive(false);
        NilaiAKingOf4.gameObject.SetActive(false);
        NilaiFullHouse.gameObject.SetActive(false);
        NilaiFlush.gameObject.SetActive(false);
        NilaiStraight.gameObject.SetActive(false);
        NilaiAKingOf3.gameObject.SetActive(false);
        NilaiPair2.gameObject.SetActive(false);
        NilaiAcePair.gameObject.SetActive(false);

        HasilPerhitungan.color = Color.white;
        NilaiRoyalFlush.color = Color.white;
        NilaiAKingOf5.color = Color.white;
        NilaiStraightFlush.color = Color.white;
        NilaiAKingOf4.color = Color.white;
        NilaiFullHouse.color = Color.white;
        NilaiFlush.color = Color.white;
        NilaiStraight.color = Color.white;
        NilaiAKingOf3.color = Color.white;
        NilaiPair2.color = Color.white;
        NilaiAcePair.color = Color.white;
        HasilWin.color = Color.white;
    }

    //? Bagi Kartu
    public void deal()
    {
        // Deals for stages 1 to 3 of the staking phase only; stage "0" and the payout phase do
        // nothing here. No stake is deducted, unlike play(). Each stage shows its bet label only
        // when it holds a positive amount, then starts that stage's repeating reveal. Another call
        // for the same stage before the reveal is cancelled would schedule it a second time.
        if (bKlik == "0") //? Play Start klik 0 / Recycle
        {
            if (bMouse == "1")
            {
                if (int.Parse(BetDua.text) > 0)
                {
                    BetDua.gameObject.SetActive(true);
                }
                InvokeRepeating("KartuKanan56724", 0.0f, KecepatanBukaanKartu);
            }
            else if (bMouse == "2")
            {
                if (int.Parse(BetTiga.text) > 0)
                {
                    BetTiga.gameObject.SetActive(true);
                }
                InvokeRepeating("KartuKanan6724", 0.0f, KecepatanBukaanKartu);
            }
            else if (bMouse == "3")
            {
                if (int.Parse(BetEmpat.text) > 0)
                {
                    BetEmpat.gameObject.SetActive(true);
                }
                InvokeRepeating("KartuKanan724", 0.0f, KecepatanBukaanKartu);
            }
        }
    }

    //? Nilai Cepat di ALL NEW
    private void NilaiCepatDepositWin()
    {
        // Ends the win countdown at once. The cancel comes first so no further tick can change
        // HasilWin after it is read.
        DataGlobal.instance.StopSound();
        CancelInvoke("TimerDepositWin");
        Kali = int.Parse(lbKali);
        int indexHasilWin = int.Parse(HasilWin.text);

        // HasilWin counts units, and each unit is worth Kali in the deposit. With HasilWin "12"
        // and Kali 5, the deposit grows by 60.
        indexHasilWin *= Kali;

        // Zeroing and graying the win label leaves the same end state as TimerDepositWin reaching
        // zero, and both then continue to lanjutMasukHistori.
        HasilWin.text = "0";
        HasilWin.color = Color.gray;

        int deposit = int.Parse(AngkaDeposit.text);
        AngkaDeposit.text = Convert.ToString(deposit + indexHasilWin);
        lanjutMasukHistori();
    }

    //? Timer Cepat di ALL NEW
    private void TimerDepositWin()
    {
        // One countdown tick: takes one unit off HasilWin and adds Kali to the deposit. With
        // HasilWin 3 and Kali 5, three ticks add 15 in total, and a fourth sees zero and finishes.
        Kali = int.Parse(lbKali);
        int indexHasilWin = int.Parse(HasilWin.text);
        int deposit = int.Parse(AngkaDeposit.text);
        // The zero check runs before any subtraction, so the label never goes below 0. At zero the
        // timer cancels itself and hands off to lanjutMasukHistori.
        if (indexHasilWin == 0)
        {
            HasilWin.color = Color.gray;
            DataGlobal.instance.StopSound();
            CancelInvoke("TimerDepositWin");
            lanjutMasukHistori();
        }
        else
        {
            HasilWin.text = Convert.ToString(indexHasilWin - 1);
            AngkaDeposit.text = Convert.ToString(deposit + Kali);
        }
    }

    /// <summary>
    /// Coin-in is enabled only while the deposit label is not exactly "0", and coin-out only while
    /// the credit label is not exactly "0".
    /// </summary>
    private void OnOffCoinInOut()
    {
        if (AngkaDeposit.text == "0")
        {
            TombolCoinPlus.interactable = false;
        }
        else
        {
            TombolCoinPlus.interactable = true;
        }

        if (AngkaCredit.text == "0")
        {
            TombolCoinMinus.interactable = false;
        }
        else
        {
            TombolCoinMinus.interactable = true;
        }
    }

    //? Coin In: one stake of deposit into credit, or the whole credits the deposit still holds
    public void CoinPlus()
    {
        // Credit is counted in units and deposit in units times Kali, so one coin-in of bPlay
        // units costs bPlay * Kali of the deposit.
        Kali = int.Parse(lbKali);
        NilaiDeposit = int.Parse(AngkaDeposit.text);
        NilaiCredit = int.Parse(AngkaCredit.text);
        int indexbPlay = int.Parse(bPlay);
        // When the deposit cannot cover the full amount, only as many whole units as fit are
        // moved. With bPlay 5, Kali 10 and deposit 37, 3 units move: credit grows by 3 and the
        // deposit drops to 7.
        if (NilaiDeposit < indexbPlay * Kali)
        {
            indexbPlay = NilaiDeposit / Kali;
        }
        AngkaCredit.text = Convert.ToString(NilaiCredit + indexbPlay);
        AngkaDeposit.text = Convert.ToString(NilaiDeposit - (indexbPlay * Kali));
        OnOffCoinInOut();
        OnOffTombolBetCollect();
    }

    //? Coin Out: one stake of credit back into deposit, or what is left of it
    public void CoinMinus()
    {
        // The reverse of CoinPlus: credit units go back to the deposit at Kali each.
        Kali = int.Parse(lbKali);
        NilaiDeposit = int.Parse(AngkaDeposit.text);
        NilaiCredit = int.Parse(AngkaCredit.text);
        int indexbPlay = int.Parse(bPlay);
        // Moves at most the credit that exists. With credit 2, bPlay 5 and Kali 10, credit becomes
        // 0 and the deposit grows by 20.
        if (NilaiCredit < indexbPlay)
        {
            indexbPlay = NilaiCredit;
        }
        AngkaCredit.text = Convert.ToString(NilaiCredit - indexbPlay);
        AngkaDeposit.text = Convert.ToString(NilaiDeposit + (indexbPlay * Kali));
        OnOffCoinInOut();
        OnOffTombolBetCollect();
    }

    //? Saat Play Utama
    private void play()
    {
        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            if (bKlik == "0") //? Play Start klik 0 / Recycle
            {
                // indexbPlay is the full stake in deposit terms (bPlay * Kali). indexbPlay2 is how
                // many whole units the deposit holds.
                NilaiDeposit = int.Parse(AngkaDeposit.text);
                Kali = int.Parse(lbKali);
                int indexbPlay = int.Parse(bPlay);
                indexbPlay *= Kali;

                int indexbPlay2 = NilaiDeposit / Kali;

                // Stage 0 opens the round: buttons are disabled, the first bet label is shown, and
                // a full stake is taken when the deposit allows it.
                if (bMouse == "0")
                {
                    TombolNonAktif(false);
                    BetSatu.gameObject.SetActive(true);
                    // A short deposit bets all its whole units and sets the label to "0". Deposit
                    // 37, bPlay 5 and Kali 10 give BetSatu 3 and deposit 0.
                    if (NilaiDeposit < indexbPlay)
                    {
                        AngkaDeposit.text = "0";
                        BetSatu.text = Convert.ToString(indexbPlay2);
                        // NilaiBonusFullHouse is ten times the bet, and later stages add to it, so
                        // after four stages it holds ten times their sum.
                        NilaiBonusFullHouse.text = Convert.ToString(indexbPlay2 * 10);
                    }
                    else
                    {
                        Kurang();
                        BetSatu.text = bPlay;
                        NilaiBonusFullHouse.text = Convert.ToString(int.Parse(bPlay) * 10);
                    }

                    // Tambah1 runs after the new bet label is set, and lbABonus then adds this
                    // stage's units for Bonus to use in blocks of 100.
                    Tambah1();
                    int indexlbABonus = int.Parse(lbABonus);
                    int indexBetSatu = int.Parse(BetSatu.text);
                    lbABonus = Convert.ToString(indexlbABonus + indexBetSatu);
                    Bonus();
                    // When lbGantiColok is "YA", the round continues through the step2 coroutine.
                    // Otherwise the colok button is locked and the first reveal starts directly.
                    if (lbGantiColok == "YA")
                    {
                        StartCoroutine(step2());
                    }
                    else
                    {
                        TombolColok.interactable = false;
                        InvokeRepeating("Kartu123", 0.0f, KecepatanBukaanKartu);
                    }
                }
                else if (bMouse == "1")
                {
                    int indexBetSatu = int.Parse(BetSatu.text);
                    int indexNilaiBonusFullHouse = int.Parse(NilaiBonusFullHouse.text);
                    BetDua.gameObject.SetActive(true);
                    // Stage 1 follows the first bet. If BetSatu was a full bPlay stake, a fresh
                    // stake is taken (all of it, or what the deposit holds). Otherwise the smaller
                    // first bet is repeated and that many units times Kali are deducted: BetSatu 3
                    // with Kali 10 takes 30.
                    if (indexBetSatu == int.Parse(bPlay))
                    {
                        if (NilaiDeposit < indexbPlay)
                        {
                            AngkaDeposit.text = "0";
                            BetDua.text = Convert.ToString(indexbPlay2);
                            NilaiBonusFullHouse.text = Convert.ToString((indexbPlay2 * 10) + indexNilaiBonusFullHouse);
                        }
                        else
                        {
                            Kurang();
                            BetDua.text = bPlay;
                            NilaiBonusFullHouse.text = Convert.ToString((int.Parse(bPlay) * 10) + indexNilaiBonusFullHouse);
                        }
                    }
                    else
                    {
                        AngkaDeposit.text = Convert.ToString(NilaiDeposit - (indexBetSatu * Kali));
                        BetDua.text = indexBetSatu.ToString();
                        NilaiBonusFullHouse.text = Convert.ToString((indexBetSatu * 10) + indexNilaiBonusFullHouse);
                    }
                    Tambah1();
                    int indexlbABonus = int.Parse(lbABonus);
                    int indexBetDua = int.Parse(BetDua.text);
                    lbABonus = Convert.ToString(indexlbABonus + indexBetDua);
                    Bonus();
                    InvokeRepeating("Kartu45", 0.0f, KecepatanBukaanKartu);
                }
                else if (bMouse == "2")
                {
                    // Same rule as stage 1, one label further on: BetTiga follows BetDua, and the
                    // reveal started is Kartu6.
                    int indexBetDua = int.Parse(BetDua.text);
                    int indexNilaiBonusFullHouse = int.Parse(NilaiBonusFullHouse.text);
                    BetTiga.gameObject.SetActive(true);
                    if (indexBetDua == int.Parse(bPlay))
                    {
                        if (NilaiDeposit < indexbPlay)
                        {
                            AngkaDeposit.text = "0";
                            BetTiga.text = Convert.ToString(indexbPlay2);
                            NilaiBonusFullHouse.text = Convert.ToString((indexbPlay2 * 10) + indexNilaiBonusFullHouse);
                        }
                        else
                        {
                            Kurang();
                            BetTiga.text = bPlay;
                            NilaiBonusFullHouse.text = Convert.ToString((int.Parse(bPlay) * 10) + indexNilaiBonusFullHouse);
                        }
                    }
                    else
                    {
                        AngkaDeposit.text = Convert.ToString(NilaiDeposit - (indexBetDua * Kali));
                        BetTiga.text = indexBetDua.ToString();
                        NilaiBonusFullHouse.text = Convert.ToString((indexBetDua * 10) + indexNilaiBonusFullHouse);
                    }
                    Tambah1();
                    int indexlbABonus = int.Parse(lbABonus);
                    int indexBetTiga = int.Parse(BetTiga.text);
                    lbABonus = Convert.ToString(indexlbABonus + indexBetTiga);
                    Bonus();
                    InvokeRepeating("Kartu6", 0.0f, KecepatanBukaanKartu);
                }
                else if (bMouse == "3")
                {
                    // Same rule again for the last stage: BetEmpat follows BetTiga, and Kartu7 is
                    // revealed.
                    int indexBetTiga = int.Parse(BetTiga.text);
                    int indexNilaiBonusFullHouse = int.Parse(NilaiBonusFullHouse.text);
                    BetEmpat.gameObject.SetActive(true);
                    if (indexBetTiga == int.Parse(bPlay))
                    {
                        if (NilaiDeposit < indexbPlay)
                        {
                            AngkaDeposit.text = "0";
                            BetEmpat.text = Convert.ToString(indexbPlay2);
                            NilaiBonusFullHouse.text = Convert.ToString((indexbPlay2 * 10) + indexNilaiBonusFullHouse);
                        }
                        else
                        {
                            Kurang();
                            BetEmpat.text = bPlay;
                            NilaiBonusFullHouse.text = Convert.ToString((int.Parse(bPlay) * 10) + indexNilaiBonusFullHouse);
                        }
                    }
                    else
                    {
                        AngkaDeposit.text = Convert.ToString(NilaiDeposit - (indexBetTiga * Kali));
                        BetEmpat.text = indexBetTiga.ToString();
                        NilaiBonusFullHouse.text = Convert.ToString((indexBetTiga * 10) + indexNilaiBonusFullHouse);
                    }
                    Tambah1();
                    int indexlbABonus = int.Parse(lbABonus);
                    int indexBetEmpat = int.Parse(BetEmpat.text);
                    lbABonus = Convert.ToString(indexlbABonus + indexBetEmpat);
                    Bonus();
                    InvokeRepeating("Kartu7", 0.0f, KecepatanBukaanKartu);
                }
            }
        }
        else if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            if (bKlik == "0") //? Play Start klik 0 / Recycle
            {
                // Original mode works on credit units directly, with no Kali scaling. Its stages
                // mirror the Allnew ones.
                NilaiCredit = int.Parse(AngkaCredit.text);

                if (bMouse == "0")
                {
                    TombolNonAktif(false);
                    int indexbPlay = int.Parse(bPlay);
                    // A short credit bets everything left, so credit becomes "0" and coin-out is
                    // disabled, since there is nothing to return.
                    if (NilaiCredit < indexbPlay)
                    {
                        AngkaCredit.text = "0";
                        TombolCoinMinus.interactable = false;
                        BetSatu.text = NilaiCredit.ToString();
                        NilaiBonusFullHouse.text = Convert.ToString(NilaiCredit * 10);
                    }
                    else
                    {
                        Kurang();

                        BetSatu.text = indexbPlay.ToString();
                        NilaiBonusFullHouse.text = Convert.ToString(indexbPlay * 10);
                    }

                    Tambah1();
                    int indexlbABonus = int.Parse(lbABonus);
                    int indexBetSatu = int.Parse(BetSatu.text);
                    lbABonus = Convert.ToString(indexlbABonus + indexBetSatu);
                    Bonus();

                    if (lbGantiColok == "YA")
                    {
                        StartCoroutine(step2());
                    }
                    else
                    {
                        TombolColok.interactable = false;
                        InvokeRepeating("Kartu123", 0.0f, KecepatanBukaanKartu);
                    }
                }
                else if (bMouse == "1")
                {
                    int indexBetSatu = int.Parse(BetSatu.text);
                    int indexbPlay = int.Parse(bPlay);
                    int indexNilaiBonusFullHouse = int.Parse(NilaiBonusFullHouse.text);
                    BetDua.gameObject.SetActive(true);
                    // A full previous bet takes a fresh stake. A short one is repeated as it was,
                    // and coin-out is disabled if that empties the credit.
                    if (indexBetSatu == indexbPlay)
                    {
                        if (NilaiCredit < indexbPlay)
                        {
                            AngkaCredit.text = "0";
                            TombolCoinMinus.interactable = false;
                            BetDua.text = NilaiCredit.ToString();
                            NilaiBonusFullHouse.text = Convert.ToString((NilaiCredit * 10) + indexNilaiBonusFullHouse);
                        }
                        else
                        {
                            Kurang();
                            BetDua.text = indexbPlay.ToString();
                            NilaiBonusFullHouse.text = Convert.ToString((indexbPlay * 10) + indexNilaiBonusFullHouse);
                        }
                    }
                    else
                    {
                        // The previous short bet amount is subtracted from credit as is. The text
                        // check afterwards disables coin-out only on an exact zero.
                        AngkaCredit.text = Convert.ToString(NilaiCredit - indexBetSatu);
                        if (AngkaCredit.text == "0")
                        {
                            TombolCoinMinus.interactable = false;
                        }
                        BetDua.text = indexBetSatu.ToString();
                        NilaiBonusFullHouse.text = Convert.ToString((indexBetSatu * 10) + indexNilaiBonusFullHouse);
                    }
                    Tambah1();
                    int indexlbABonus = int.Parse(lbABonus);
                    int indexBetDua = int.Parse(BetDua.text);
                    lbABonus = Convert.ToString(indexlbABonus + indexBetDua);
                    Bonus();
                    InvokeRepeating("Kartu45", 0.0f, KecepatanBukaanKartu);
                }
                else if (bMouse == "2")
                {
                    // Same pattern as stage 1: BetTiga follows BetDua and Kartu6 is revealed.
                    int indexBetDua = int.Parse(BetDua.text);
                    int indexbPlay = int.Parse(bPlay);
                    int indexNilaiBonusFullHouse = int.Parse(NilaiBonusFullHouse.text);
                    BetTiga.gameObject.SetActive(true);
                    if (indexBetDua == indexbPlay)
                    {
                        if (NilaiCredit < indexbPlay)
                        {
                            AngkaCredit.text = "0";
                            TombolCoinMinus.interactable = false;
                            BetTiga.text = NilaiCredit.ToString();
                            NilaiBonusFullHouse.text = Convert.ToString((NilaiCredit * 10) + indexNilaiBonusFullHouse);
                        }
                        else
                        {
                            Kurang();
                            BetTiga.text = indexbPlay.ToString();
                            NilaiBonusFullHouse.text = Convert.ToString((indexbPlay * 10) + indexNilaiBonusFullHouse);
                        }
                    }
                    else
                    {
                        AngkaCredit.text = Convert.ToString(NilaiCredit - indexBetDua);
                        if (AngkaCredit.text == "0")
                        {
                            TombolCoinMinus.interactable = false;
                        }
                        BetTiga.text = indexBetDua.ToString();
                        NilaiBonusFullHouse.text = Convert.ToString((indexBetDua * 10) + indexNilaiBonusFullHouse);
                    }
                    Tambah1();
                    int indexlbABonus = int.Parse(lbABonus);
                    int indexBetTiga = int.Parse(BetTiga.text);
                    lbABonus = Convert.ToString(indexlbABonus + indexBetTiga);
                    Bonus();
                    InvokeRepeating("Kartu6", 0.0f, KecepatanBukaanKartu);
                }
                else if (bMouse == "3")
                {
                    // Same pattern for the last stage: BetEmpat follows BetTiga and Kartu7 is
                    // revealed.
                    int indexBetTiga = int.Parse(BetTiga.text);
                    int indexbPlay = int.Parse(bPlay);
                    int indexNilaiBonusFullHouse = int.Parse(NilaiBonusFullHouse.text);
                    BetEmpat.gameObject.SetActive(true);
                    if (indexBetTiga == indexbPlay)
                    {
                        if (NilaiCredit < indexbPlay)
                        {
                            AngkaCredit.text = "0";
                            TombolCoinMinus.interactable = false;
                            BetEmpat.text = NilaiCredit.ToString();
                            NilaiBonusFullHouse.text = Convert.ToString((NilaiCredit * 10) + indexNilaiBonusFullHouse);
                        }
                        else
                        {
                            Kurang();
                            BetEmpat.text = indexbPlay.ToString();
                            NilaiBonusFullHouse.text = Convert.ToString((indexbPlay * 10) + indexNilaiBonusFullHouse);
                        }
                    }
                    else
                    {
                        AngkaCredit.text = Convert.ToString(NilaiCredit - indexBetTiga);
                        if (AngkaCredit.text == "0")
                        {
                            TombolCoinMinus.interactable = false;
                        }
                        BetEmpat.text = indexBetTiga.ToString();
                        NilaiBonusFullHouse.text = Convert.ToString((indexBetTiga * 10) + indexNilaiBonusFullHouse);
                    }
                    Tambah1();
                    int indexlbABonus = int.Parse(lbABonus);
                    int indexBetEmpat = int.Parse(BetEmpat.text);
                    lbABonus = Convert.ToString(indexlbABonus + indexBetEmpat);
                    Bonus();
                    InvokeRepeating("Kartu7", 0.0f, KecepatanBukaanKartu);
                }
            }
        }
    }

    /// <summary>
    /// Deducts one full stake: bPlay * Kali from the deposit in Allnew mode, or bPlay from credit
    /// in Original mode. Callers in play() use it only after checking that the balance covers the
    /// stake.
    /// </summary>
    private void Kurang()
    {
        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            Kali = int.Parse(lbKali);
            int indexbPlay = int.Parse(bPlay);
            indexbPlay *= Kali;
            NilaiDeposit = int.Parse(AngkaDeposit.text);
            AngkaDeposit.text = Convert.ToString(NilaiDeposit - indexbPlay);
        }
        else if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            int indexbPlay = int.Parse(bPlay);
            NilaiCredit = int.Parse(AngkaCredit.text);
            AngkaCredit.text = Convert.ToString(NilaiCredit - indexbPlay);
            // Reaching exactly zero disables coin-out, matching the short-credit branches in
            // play().
            if (AngkaCredit.text == "0")
            {
                TombolCoinMinus.interactable = false;
            }
        }

    }
    //? Nilai Rupiah Bonus Berjalan
    private void Tambah1()
    {
        // Rebuilds the payout table from the total of all four bets. A total of 20 gives 10000 for
        // the top line, 140 for full house and 20 for a pair.
        NilaiBet();
        int totalBet = bet01 + bet02 + bet03 + bet04;
        NilaiRoyalFlush.text = Convert.ToString(500 * totalBet);
        NilaiAKingOf5.text = Convert.ToString(250 * totalBet);
        NilaiStraightFlush.text = Convert.ToString(120 * totalBet);
        NilaiAKingOf4.text = Convert.ToString(50 * totalBet);
        NilaiFullHouse.text = Convert.ToString(7 * totalBet);
        NilaiFlush.text = Convert.ToString(5 * totalBet);
        NilaiStraight.text = Convert.ToString(3 * totalBet);
        NilaiAKingOf3.text = Convert.ToString(2 * totalBet);
        NilaiPair2.text = Convert.ToString(1 * totalBet);
        NilaiAcePair.text = Convert.ToString(1 * totalBet);

        // Only Allnew mode also keeps the "multiplier x total = " prefixes, for example "7 x 20 =
        // ", ready for showing a calculation.
        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            HasilRoyalFlush = "500 x " + Convert.ToString(totalBet) + " = ";
            HasilAKingOf5 = "250 x " + Convert.ToString(totalBet) + " = ";
            HasilStraightFlush = "120 x " + Convert.ToString(totalBet) + " = ";
            HasilAKingOf4 = "50 x " + Convert.ToString(totalBet) + " = ";
            HasilFullHouse = "7 x " + Convert.ToString(totalBet) + " = ";
            HasilFlush = "5 x " + Convert.ToString(totalBet) + " = ";
            HasilStraight = "3 x " + Convert.ToString(totalBet) + " = ";
            HasilAKingOf3 = "2 x " + Convert.ToString(totalBet) + " = ";
            HasilPair2 = "1 x " + Convert.ToString(totalBet) + " = ";
            HasilAcePair = "1 x " + Convert.ToString(totalBet) + " = ";
        }
    }

    //? Nilai Bonus Berjalan
    private void Bonus()
    {
        // Each call where lbABonus has reached 100 raises each of the four bonus counters by one,
        // up to their caps. It then spends 100 from lbABonus.
        int iNilaiBonusRoyalFlush = int.Parse(NilaiBonusRoyalFlush.text);
        int iNilaiBonus5ofAKing = int.Parse(NilaiBonus5ofAKing.text);
        int iNilaiBonusStraightFlush = int.Parse(NilaiBonusStraightFlush.text);
        int iNilaiBonus4ofAKing = int.Parse(NilaiBonus4ofAKing.text);

        // Only one block of 100 is spent per call. An lbABonus of 250 leaves 150 after this call,
        // and the rest carries over to later stakes.
        if (int.Parse(lbABonus) >= 100)
        {
            // A counter at or above its cap is written back as the cap itself, so a value such as
            // 10005 shows as 10000.
            if (iNilaiBonusRoyalFlush < 10000) { NilaiBonusRoyalFlush.text = Convert.ToString(iNilaiBonusRoyalFlush + 1); }
            else if (iNilaiBonusRoyalFlush >= 10000) { NilaiBonusRoyalFlush.text = "10000"; }

            if (iNilaiBonus5ofAKing < 4000) { NilaiBonus5ofAKing.text = Convert.ToString(iNilaiBonus5ofAKing + 1); }
            else if (iNilaiBonus5ofAKing >= 4000) { NilaiBonus5ofAKing.text = "4000"; }

            if (iNilaiBonusStraightFlush < 2000) { NilaiBonusStraightFlush.text = Convert.ToString(iNilaiBonusStraightFlush + 1); }
            else if (iNilaiBonusStraightFlush >= 2000) { NilaiBonusStraightFlush.text = "2000"; }

            if (iNilaiBonus4ofAKing < 1000) { NilaiBonus4ofAKing.text = Convert.ToString(iNilaiBonus4ofAKing + 1); }
            else if (iNilaiBonus4ofAKing >= 1000) { NilaiBonus4ofAKing.text = "1000"; }

            int indexlbABonus = int.Parse(lbABonus);
            indexlbABonus -= 100;
            lbABonus = indexlbABonus.ToString();
        }
    }
}
