/*
 * Runs the on-screen win presentation for a scored hand. MusikMain reads the hand rank from bType
 * and branches on the game mode in DataGlobal.instance.PilihanTipeGame: it turns on effects, plays
 * sounds, may double a jackpot label, and starts timers that Unity calls by method name. Ranks 10
 * to 7 also call a bonus routine. Rank 6 checks AngkaFull against the Colok values. Ranks 6 to 1
 * with lbKodeJP "B" unlock the Big/Small and Bet/Collect buttons; otherwise Allnew shows a
 * good-luck timer and Original calls GetWinOrNot. NilaicepatJP later moves a jackpot label's value
 * into HasilWin or AngkaCredit, with much of the shared state held as numeric strings in class
 * fields.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public partial class MenuPanel : MonoBehaviour
{
    /// <summary>
    /// Maps the rank in bType to effects and repeating timers for the current game mode. Only
    /// "Allnew" and "Original" are handled; any other mode string, or a rank outside 1 to 10,
    /// starts nothing. Calling it again while earlier timers still run schedules the same methods a
    /// second time, because each InvokeRepeating call adds its own schedule.
    /// </summary>
    private void MusikMain()
    {
        // bType must hold a plain integer; int.Parse throws FormatException on text such as "" or
        // "A" before any effect starts.
        int rank = int.Parse(bType);
        // Allnew also shows BackgroundHasilPlay on every rank and uses separate "M" timers for
        // doubled top hands. Original skips the background and, on non-B lower hands, calls
        // GetWinOrNot.
        if (DataGlobal.instance.PilihanTipeGame=="Allnew")
        {
            // Ranks 10 to 7 share one shape: money shower, a rank-specific sound, an optional
            // doubling of that rank's jackpot label, a repeating timer, then the rank's bonus
            // call.
            if (rank == 10)
            {
                loadingHujanUang.SetActive(true);
                DataGlobal.instance.SoundWinRf();
                BackgroundHasilPlay.gameObject.SetActive(true);
                // Only the listed eStatus codes double the label; any other status keeps the label
                // as is and uses the plain timer.
                if (eStatus == "RFM" || eStatus == "RF4K")
                {
                    // The label text is parsed, doubled and written back. For example, "1500"
                    // becomes "3000". Non-numeric label text throws here.
                    NilaiRoyalFlush.text = Convert.ToString(int.Parse(NilaiRoyalFlush.text) * 2);

                    // NilaiBet runs before bet01 to bet04 are summed on the next line, so whatever
                    // it does to those fields is reflected in the text.
                    NilaiBet();
                    // Builds the result line as multiplier, bet total and doubling. For example,
                    // bets 10, 20, 0 and 5 give "500 x 35 x 2 = ".
                    HasilRoyalFlush = "500 x " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + " x 2 = ";
                    // InvokeRepeating calls the named method at once and then every 0.25 s until
                    // CancelInvoke stops it. The method name is a string, so a rename of
                    // TimerRoyalFlushM is not caught by the compiler.
                    InvokeRepeating("TimerRoyalFlushM", 0f, 0.25f);
                }
                else
                {
                    InvokeRepeating("TimerRoyalFlush", 0f, 0.25f);
                }

                // The bonus call runs whether or not the label was doubled.
                BonusRoyal(); //Bonus
            }
            else if (rank == 9)
            {
                loadingHujanUang.SetActive(true);
                DataGlobal.instance.SoundWin5k();
                BackgroundHasilPlay.gameObject.SetActive(true);
                // Five of a kind is doubled for a single status code, "5K4K". The other top ranks
                // accept two codes each.
                if (eStatus == "5K4K")
                {
                    NilaiAKingOf5.text = Convert.ToString(int.Parse(NilaiAKingOf5.text) * 2);

                    NilaiBet();
                    // Same form as the royal flush text, with 250 as the leading figure. For
                    // example, a bet total of 40 gives "250 x 40 x 2 = ".
                    HasilAKingOf5 = "250 x " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + " x 2 = ";
                    InvokeRepeating("TimerLimaofAkindM", 0f, 0.25f);
                }
                else
                {
                    InvokeRepeating("TimerLimaofAkind", 0f, 0.25f);
                }

                Bonus5(); //Bonus
            }
            else if (rank == 8)
            {
                loadingHujanUang.SetActive(true);
                DataGlobal.instance.SoundWinStrf();
                BackgroundHasilPlay.gameObject.SetActive(true);
                if (eStatus == "STRM" || eStatus == "STR4K")
                {
                    NilaiStraightFlush.text = Convert.ToString(int.Parse(NilaiStraightFlush.text) * 2);

                    NilaiBet();
                    // With 120 as the leading figure, a bet total of 8 gives "120 x 8 = " followed
                    // by " x 2 = ", that is "120 x 8 x 2 = ".
                    HasilStraightFlush = "120 x " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + " x 2 = ";
                    InvokeRepeating("TimerSTRFlushM", 0f, 0.25f);
                }
                else
                {
                    InvokeRepeating("TimerSTRFlush", 0f, 0.25f);
                }

                BonusSTR(); //Bonus
            }
            else if (rank == 7)
            {
                loadingHujanUang.SetActive(true);
                DataGlobal.instance.SoundWin4k();
                BackgroundHasilPlay.gameObject.SetActive(true);
                if (eStatus == "4KM" || eStatus == "4K4K")
                {
                    NilaiAKingOf4.text = Convert.ToString(int.Parse(NilaiAKingOf4.text) * 2);

                    NilaiBet();
                    // Four of a kind uses 50 as the leading figure; a bet total of 12 gives "50 x
                    // 12 x 2 = ".
                    HasilAKingOf4 = "50 x " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + " x 2 = ";
                    InvokeRepeating("TimerEmpatofAkindM", 0f, 0.25f);
                }
                else
                {
                    InvokeRepeating("TimerEmpatofAkind", 0f, 0.25f);
                }

                Bonus4(); //Bonus
            }

            else if (rank == 6)
            {
                // Rank 6 compares the last number shown in AngkaFull with the chosen Colok values.
                // When both Colok3 and TutupColok3 are empty, only Colok1 and Colok2 are compared.
                string BelakangKoma;
                if (Colok3 == "" && TutupColok3 == "")
                {
                    BelakangKoma = AngkaFull.text; //Ambil Angka Terakhir Di Toggle


                    // "10" is rewritten to "0" before comparing, so a shown 10 matches a Colok
                    // value of "0" and never "10".
                    if (BelakangKoma == "10")
                    {
                        BelakangKoma = "0";
                    }

                    // The comparison is ordinal string equality, so "7" does not match " 7" or
                    // "07".
                    if (BelakangKoma == Colok1 || BelakangKoma == Colok2)
                    {
                        // A match with code "B" gets the shower, a win sound and the HasilWin
                        // label. A non-B match only gets the good-luck timer.
                        if (lbKodeJP == "B")
                        {
                            loadingHujanUang.SetActive(true);

                            BackgroundHasilPlay.gameObject.SetActive(true);
                            InvokeRepeating("TimerFullHouse", 0f, 0.25f);

                            DataGlobal.instance.SoundWinHarian();

                            HasilWin.gameObject.SetActive(true);
                            // Invoke runs TimerNilai once, about 0.02 s later, after HasilWin has
                            // already been activated above.
                            Invoke("TimerNilai", 0.02f);
                        }
                        else
                        {
                            BackgroundHasilPlay.gameObject.SetActive(true);
                            // lbTimer is reset to "0" just before TimerGoodLuck begins repeating.
                            // Every good-luck path in Allnew does this first.
                            lbTimer = "0";
                            InvokeRepeating("TimerGoodLuck", 0f, 0.25f);
                        }
                    }

                    else
                    {

                        // Without a match, "B" still plays the full house timer but skips the
                        // shower and sound, and hands control to the player through the two
                        // buttons.
                        if (lbKodeJP == "B")
                        {
                            BackgroundHasilPlay.gameObject.SetActive(true);
                            InvokeRepeating("TimerFullHouse", 0f, 0.25f);

                            TombolBigSmall.interactable = true; //BigSmall
                            // bKlik "1" and bMouse "9" are set on every B path that unlocks
                            // Big/Small, right before TimerTakeCoinWin starts.
                            bKlik = "1";
                            bMouse = "9";
                            // TimerTakeCoinWin repeats at the same 0.25 s rate as the hand timer
                            // started above it, so both run at once.
                            InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);

                            TombolBetCollect.interactable = true; //BetCollect
                        }
                        else
                        {
                            BackgroundHasilPlay.gameObject.SetActive(true);
                            lbTimer = "0";
                            InvokeRepeating("TimerGoodLuck", 0f, 0.25f);
                        }
                    }
                }

                else
                {
                    // This branch runs when Colok3 or TutupColok3 holds text, and it then compares
                    // against all three Colok values.
                    BelakangKoma = AngkaFull.text; //Ambil Angka Terakhir Di Toggle

                    if (BelakangKoma == "10")
                    {
                        BelakangKoma = "0";
                    }

                    // If Colok3 is non-empty only because TutupColok3 is, Colok3 may be "" and can
                    // only match an empty AngkaFull text.
                    if (BelakangKoma == Colok1 || BelakangKoma == Colok2 || BelakangKoma == Colok3)
                    {
                        if (lbKodeJP == "B")
                        {
                            loadingHujanUang.SetActive(true);

                            BackgroundHasilPlay.gameObject.SetActive(true);
                            InvokeRepeating("TimerFullHouse", 0f, 0.25f);

                            DataGlobal.instance.SoundWinHarian();

                            HasilWin.gameObject.SetActive(true);
                            Invoke("TimerNilai", 0.02f);

                        }

                        else
                        {
                            // In this three-value branch the non-B result also turns on the money
                            // shower before the good-luck timer.
                            loadingHujanUang.SetActive(true);
                            BackgroundHasilPlay.gameObject.SetActive(true);
                            lbTimer = "0";
                            InvokeRepeating("TimerGoodLuck", 0f, 0.25f);
                        }
                    }

                    else
                    {
                        if (lbKodeJP == "B")
                        {
                            BackgroundHasilPlay.gameObject.SetActive(true);
                            InvokeRepeating("TimerFullHouse", 0f, 0.25f);

                            TombolBigSmall.interactable = true; //BigSmall
                            bKlik = "1";
                            bMouse = "9";
                            InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);

                            TombolBetCollect.interactable = true; //BetCollect
                        }
                        else
                        {
                            // The non-B miss here also activates the shower, as does the non-B
                            // match above it in this branch.
                            loadingHujanUang.SetActive(true);
                            BackgroundHasilPlay.gameObject.SetActive(true);
                            lbTimer = "0";
                            InvokeRepeating("TimerGoodLuck", 0f, 0.25f);
                        }
                    }
                }
            }
            else if (rank == 5)
            {
                // Ranks 5 to 1 differ only in which hand timer they start. "B" gets that timer
                // plus the unlocked buttons; anything else gets the good-luck timer instead of the
                // hand timer.
                if (lbKodeJP == "B")
                {
                    BackgroundHasilPlay.gameObject.SetActive(true);
                    InvokeRepeating("TimerFlush", 0f, 0.25f);

                    TombolBigSmall.interactable = true; //BigSmall
                    bKlik = "1";
                    bMouse = "9";
                    InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);

                    TombolBetCollect.interactable = true; //BetCollect
                }
                else
                {
                    BackgroundHasilPlay.gameObject.SetActive(true);
                    lbTimer = "0";
                    InvokeRepeating("TimerGoodLuck", 0f, 0.25f);
                }
            }
            else if (rank == 4)
            {
                // Straight: same B and non-B split as rank 5, with TimerStraight as the hand
                // animation.
                if (lbKodeJP == "B")
                {
                    BackgroundHasilPlay.gameObject.SetActive(true);
                    InvokeRepeating("TimerStraight", 0f, 0.25f);

                    TombolBigSmall.interactable = true; //BigSmall
                    bKlik = "1";
                    bMouse = "9";
                    InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);

                    TombolBetCollect.interactable = true; //BetCollect
                }
                else
                {
                    BackgroundHasilPlay.gameObject.SetActive(true);
                    lbTimer = "0";
                    InvokeRepeating("TimerGoodLuck", 0f, 0.25f);
                }
            }

            else if (rank == 3)
            {
                // Three of a kind: same split, with TimerTigaofAkind as the hand animation.
                if (lbKodeJP == "B")
                {
                    BackgroundHasilPlay.gameObject.SetActive(true);
                    InvokeRepeating("TimerTigaofAkind", 0f, 0.25f);

                    TombolBigSmall.interactable = true; //BigSmall
                    bKlik = "1";
                    bMouse = "9";
                    InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);

                    TombolBetCollect.interactable = true; //BetCollect
                }
                else
                {
                    BackgroundHasilPlay.gameObject.SetActive(true);
                    lbTimer = "0";
                    InvokeRepeating("TimerGoodLuck", 0f, 0.25f);
                }
            }
            else if (rank == 2)
            {
                // Two pair: same split, with TimerDuaPair as the hand animation.
                if (lbKodeJP == "B")
                {
                    BackgroundHasilPlay.gameObject.SetActive(true);
                    InvokeRepeating("TimerDuaPair", 0f, 0.25f);

                    TombolBigSmall.interactable = true; //BigSmall
                    bKlik = "1";
                    bMouse = "9";
                    InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);

                    TombolBetCollect.interactable = true; //BetCollect
                }
                else
                {
                    BackgroundHasilPlay.gameObject.SetActive(true);
                    lbTimer = "0";
                    InvokeRepeating("TimerGoodLuck", 0f, 0.25f);
                }
            }
            else if (rank == 1)
            {
                // Ace pair, the lowest handled rank, follows the same split with TimerAcePair. A
                // rank of 0 falls through every branch and starts nothing.
                if (lbKodeJP == "B")
                {
                    BackgroundHasilPlay.gameObject.SetActive(true);
                    InvokeRepeating("TimerAcePair", 0f, 0.25f);

                    TombolBigSmall.interactable = true; //BigSmall
                    bKlik = "1";
                    bMouse = "9";
                    InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);

                    TombolBetCollect.interactable = true; //BetCollect
                }
                else
                {
                    BackgroundHasilPlay.gameObject.SetActive(true);
                    lbTimer = "0";
                    InvokeRepeating("TimerGoodLuck", 0f, 0.25f);
                }
            }
        }
        else if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            // Original mode never shows BackgroundHasilPlay and never builds the Hasil text lines,
            // even when a label is doubled.
            if (rank == 10)
            {
                loadingHujanUang.SetActive(true);
                DataGlobal.instance.SoundWinRf();
                // Only the label is doubled here; unlike Allnew, NilaiBet is not called, and the
                // plain TimerRoyalFlush runs for both doubled and undoubled wins.
                if (eStatus == "RFM" || eStatus == "RF4K")
                {
                    NilaiRoyalFlush.text = Convert.ToString(int.Parse(NilaiRoyalFlush.text) * 2);
                }

                // Started outside the status check, so the same timer runs for a doubled or a
                // plain royal flush.
                InvokeRepeating("TimerRoyalFlush", 0f, 0.25f);

                BonusRoyal(); //Bonus
            }
            else if (rank == 9)
            {
                loadingHujanUang.SetActive(true);
                DataGlobal.instance.SoundWin5k();
                if(eStatus == "5K4K")
                {
                    NilaiAKingOf5.text = Convert.ToString(int.Parse(NilaiAKingOf5.text) * 2);
                }

                // Plain five-of-a-kind timer for both the doubled "5K4K" case and the normal case.
                InvokeRepeating("TimerLimaofAkind", 0f, 0.25f);

                Bonus5(); //Bonus
            }
            else if (rank == 8)
            {
                loadingHujanUang.SetActive(true);
                DataGlobal.instance.SoundWinStrf();
                if(eStatus == "STRM" || eStatus == "STR4K")
                {
                    NilaiStraightFlush.text = Convert.ToString(int.Parse(NilaiStraightFlush.text) * 2);
                }

                InvokeRepeating("TimerSTRFlush", 0f, 0.25f);

                BonusSTR(); //Bonus
            }
            else if (rank == 7)
            {
                loadingHujanUang.SetActive(true);
                DataGlobal.instance.SoundWin4k();
                if(eStatus == "4KM" || eStatus == "4K4K")
                {
                    NilaiAKingOf4.text = Convert.ToString(int.Parse(NilaiAKingOf4.text) * 2);
                }

                InvokeRepeating("TimerEmpatofAkind", 0f, 0.25f);

                Bonus4(); //Bonus
            }

            else if (rank == 6)
            {
                string BelakangKoma;
                // Same Colok comparison as in Allnew. Here TimerFullHouse starts in every
                // sub-case, before lbKodeJP is checked.
                if (Colok3 == "" && TutupColok3=="")
                {
                    BelakangKoma = AngkaFull.text; //Ambil Angka Terakhir Di Toggle

                    if (BelakangKoma == "10")
                    {
                        BelakangKoma = "0";
                    }

                    if (BelakangKoma == Colok1 || BelakangKoma == Colok2)
                    {
                        // Starting the hand timer before the B check means a non-B full house
                        // still animates, then the JP prompt is added.
                        InvokeRepeating("TimerFullHouse", 0f, 0.25f);
                        if (lbKodeJP == "B")
                        {
                            loadingHujanUang.SetActive(true);

                            DataGlobal.instance.SoundWinHarian();

                            // TimerNilai runs once about 0.02 s later. HasilWin is not activated
                            // on this path, unlike the Allnew branch.
                            Invoke("TimerNilai", 0.02f);
                        }
                        else
                        {
                            // Non-B results in Original hand off to GetWinOrNot instead of the
                            // good-luck timer used by Allnew.
                            GetWinOrNot();
                        }
                    }

                    else
                    {
                        InvokeRepeating("TimerFullHouse", 0f, 0.25f);
                        if (lbKodeJP == "B")
                        {
                            TombolBigSmall.interactable = true; //BigSmall
                            bKlik = "1";
                            bMouse = "9";
                            InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);

                            TombolBetCollect.interactable = true; //BetCollect
                        }
                        else
                        {
                            GetWinOrNot();
                        }
                    }
                }

                else
                {
                    BelakangKoma = AngkaFull.text; //Ambil Angka Terakhir Di Toggle

                    if (BelakangKoma == "10")
                    {
                        BelakangKoma = "0";
                    }

                    if (BelakangKoma == Colok1 || BelakangKoma == Colok2 || BelakangKoma == Colok3)
                    {
                        // Three-value version of the Original full house check, with the same
                        // order: hand timer first, then the B split.
                        InvokeRepeating("TimerFullHouse", 0f, 0.25f);
                        if (lbKodeJP == "B")
                        {
                            loadingHujanUang.SetActive(true);

                            DataGlobal.instance.SoundWinHarian();

                            Invoke("TimerNilai", 0.02f);

                        }
                        else
                        {
                            GetWinOrNot();
                        }
                    }

                    else
                    {
                        InvokeRepeating("TimerFullHouse", 0f, 0.25f);
                        if (lbKodeJP == "B")
                        {
                            TombolBigSmall.interactable = true; //BigSmall
                            bKlik = "1";
                            bMouse = "9";
                            InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);

                            TombolBetCollect.interactable = true; //BetCollect
                        }
                        else
                        {
                            GetWinOrNot();
                        }
                    }
                }
            }
            else if (rank == 5)
            {
                // For ranks 5 to 1 in Original, the hand timer always runs. lbKodeJP only decides
                // between unlocking the buttons and calling GetWinOrNot.
                InvokeRepeating("TimerFlush", 0f, 0.25f);
                if (lbKodeJP == "B")
                {
                    TombolBigSmall.interactable = true; //BigSmall
                    bKlik = "1";
                    bMouse = "9";
                    InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);

                    TombolBetCollect.interactable = true; //BetCollect
                }
                else
                {
                    GetWinOrNot();
                }
            }
            else if (rank == 4)
            {
                InvokeRepeating("TimerStraight", 0f, 0.25f);
                if (lbKodeJP == "B")
                {
                    TombolBigSmall.interactable = true; //BigSmall
                    bKlik = "1";
                    bMouse = "9";
                    InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);

                    TombolBetCollect.interactable = true; //BetCollect
                }
                else
                {
                    GetWinOrNot();
                }
            }

            else if (rank == 3)
            {
                InvokeRepeating("TimerTigaofAkind", 0f, 0.25f);
                if (lbKodeJP == "B")
                {
                    TombolBigSmall.interactable = true; //BigSmall
                    bKlik = "1";
                    bMouse = "9";
                    InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);

                    TombolBetCollect.interactable = true; //BetCollect
                }
                else
                {
                    GetWinOrNot();
                }
            }
            else if (rank == 2)
            {
                InvokeRepeating("TimerDuaPair", 0f, 0.25f);
                if (lbKodeJP == "B")
                {
                    TombolBigSmall.interactable = true; //BigSmall
                    bKlik = "1";
                    bMouse = "9";
                    InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);

                    TombolBetCollect.interactable = true; //BetCollect
                }
                else
                {
                    GetWinOrNot();
                }
            }
            else if (rank == 1)
            {
                InvokeRepeating("TimerAcePair", 0f, 0.25f);
                if (lbKodeJP == "B")
                {
                    TombolBigSmall.interactable = true; //BigSmall
                    bKlik = "1";
                    bMouse = "9";
                    InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);

                    TombolBetCollect.interactable = true; //BetCollect
                }
                else
                {
                    GetWinOrNot();
                }
            }
        }
    }

    /// <summary>
    /// Shows the JP image and starts it blinking every 0.5 s through TimerWinOrNot. It then calls
    /// lanjuthasil straight away, so lanjuthasil runs while the blinking continues.
    /// </summary>
    private void GetWinOrNot()
    {
        JP.gameObject.SetActive(true);

        // The blink keeps going at 0.5 s steps until CancelInvoke("TimerWinOrNot") or a general
        // CancelInvoke stops it.
        InvokeRepeating("TimerWinOrNot", 0f, 0.5f);
        
        lanjuthasil();
    }

    /// <summary>
    /// Flips the JP sprite using lbTimerJP as a two-state counter stored as text. From "0" it shows
    /// JPSprites[1] and leaves the counter at "1". From "1" it shows JPSprites[0] and resets it to
    /// "0". So each sprite stays for 0.5 s and a full cycle takes 1 s.
    /// </summary>
    private void TimerWinOrNot()
    {
        // lbTimerJP must parse as an integer. If it starts at 2 or more, neither branch matches
        // and the counter just keeps rising with no sprite change.
        gantian8 = int.Parse(lbTimerJP);
        lbTimerJP = Convert.ToString(gantian8 + 1);

        // The old value is tested after the increment was written, so state "0" has already become
        // "1" when sprite 1 is shown.
        if (gantian8 == 0)
        {
            JP.sprite = JPSprites[1];
        }
        else if (gantian8 == 1)
        {
            // Needs JPSprites to hold at least two entries. Resetting to "0" here overrides the
            // increment written above.
            JP.sprite = JPSprites[0];
            lbTimerJP = "0";
        }
    }

    /// <summary>
    /// Moves a top-hand jackpot into the player's winnings in one step, keyed by lbType "10", "9",
    /// "8" or "7". It reads the matching label, sets it to "0", and adds the value to HasilWin in
    /// Allnew or to AngkaCredit in Original. Other lbType values change nothing.
    /// </summary>
    private void NilaicepatJP()
    {
        // lbType is compared as text, so "10" matches but " 10" or "010" do not.
        if (lbType == "10")
        {
            // For example, with label "3000" and HasilWin "250" in Allnew, HasilWin becomes "3250"
            // and the label "0".
            int NilaiJP = int.Parse(NilaiRoyalFlush.text);
            // The label is cleared before the mode check, so with a mode other than Allnew or
            // Original the value is zeroed and added nowhere.
            NilaiRoyalFlush.text = "0";
            if (DataGlobal.instance.PilihanTipeGame=="Allnew")
            {
                int NilaiHasilWin = int.Parse(HasilWin.text);
                HasilWin.text = Convert.ToString(NilaiJP + NilaiHasilWin);
            }
            else if(DataGlobal.instance.PilihanTipeGame == "Original")
            {
                // NilaiCredit is a class field and keeps the credit value read here after the
                // method returns.
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(NilaiJP + NilaiCredit);
            }


            
        }
        else if (lbType == "9")
        {
            // Five-of-a-kind payout, done with the same read, zero and add steps as the royal
            // flush case.
            int NilaiJP = int.Parse(NilaiAKingOf5.text);
            NilaiAKingOf5.text = "0";
            if (DataGlobal.instance.PilihanTipeGame == "Allnew")
            {
                int NilaiHasilWin = int.Parse(HasilWin.text);
                HasilWin.text = Convert.ToString(NilaiJP + NilaiHasilWin);
            }
            else if (DataGlobal.instance.PilihanTipeGame == "Original")
            {
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(NilaiJP + NilaiCredit);
            }

            
        }
        else if (lbType == "8")
        {
            // Straight flush payout, done with the same read, zero and add steps.
            int NilaiJP = int.Parse(NilaiStraightFlush.text);
            NilaiStraightFlush.text = "0";
            if (DataGlobal.instance.PilihanTipeGame == "Allnew")
            {
                int NilaiHasilWin = int.Parse(HasilWin.text);
                HasilWin.text = Convert.ToString(NilaiJP + NilaiHasilWin);
            }
            else if (DataGlobal.instance.PilihanTipeGame == "Original")
            {
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(NilaiJP + NilaiCredit);
            }

            
        }
        else if (lbType == "7")
        {
            // Four-of-a-kind payout. For example, label "400" with AngkaCredit "1000" in Original
            // leaves the credit at "1400".
            int NilaiJP = int.Parse(NilaiAKingOf4.text);
            NilaiAKingOf4.text = "0";
            if (DataGlobal.instance.PilihanTipeGame == "Allnew")
            {
                int NilaiHasilWin = int.Parse(HasilWin.text);
                HasilWin.text = Convert.ToString(NilaiJP + NilaiHasilWin);
            }
            else if (DataGlobal.instance.PilihanTipeGame == "Original")
            {
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(NilaiJP + NilaiCredit);
            }

            
        }
    }
}
