/*
 * Settles hand payouts and animates the jackpot for a poker-hand pay table panel, branching on
 * DataGlobal.instance.PilihanTipeGame ("Allnew" or "Original"). Nilaicepat cuts short a running
 * win count-up and pays the remaining amount at once, and the Bonus* methods set a bonus from the
 * summed bets before scheduling TimerNilai. The jackpot runs as a chain of repeating timers
 * started and stopped by method name through InvokeRepeating and CancelInvoke. TimerGoodLuck calls
 * lanjuthasil, which starts the TimerDetectJP row sweep; in Allnew a TimerGet*JP blink then leads
 * to a Masuk*JP method, while Original starts the win timer directly. These timers share progress
 * through the string fields lbTimer (phase within a cycle) and lbJPnya (cycle count), which each
 * tick parses and writes back, so any other writer of those fields changes the animation timing.
 */
using UnityEngine;
using TMPro;
using System;
using UnityEngine.UI;

public partial class MenuPanel : MonoBehaviour
{
    /// <summary>
    /// Pays out the rest of the current win at once, for the hand whose code is in bType ("1" ace
    /// pair up to "10" royal flush). It cancels that hand's count-up timer, moves whatever its
    /// value label still shows into HasilWin (Allnew) or AngkaCredit (Original), and sets that
    /// label to "0". Each int.Parse here throws if the label text is not a plain integer.
    /// </summary>
    private void Nilaicepat()
    {
        // Allnew credits the remainder to the HasilWin display, not to the credit counter, and
        // then hands off to TimerTakeCoinWin to move it on.
        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            //Royal
            if (bType == "10")
            {
                // The "M"/"4K" statuses use a separate timer and background sprite. Both timers
                // are named here, and only the one matching eStatus is cancelled.
                if (eStatus == "RFM" || eStatus == "RF4K")
                {
                    CancelInvoke("TimerRoyalFlushM");
                    BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[28];
                }
                else
                {
                    CancelInvoke("TimerRoyalFlush");
                    BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[24];
                }

                RoyalFlush.text = "ROYAL FLUSH";
                // Worked case: NilaiRoyalFlush "1200" and HasilWin "300" leave NilaiRoyalFlush at
                // "0" and HasilWin at "1500".
                int gantiangkanilai = int.Parse(NilaiRoyalFlush.text);
                NilaiRoyalFlush.text = "0";
                // Concatenates with the freshly written "0", so the calculation line shows the
                // hand's prefix followed by a zero remainder.
                HasilPerhitungan.text = HasilRoyalFlush + NilaiRoyalFlush.text;
                int gantiangkaNilai1 = int.Parse(HasilWin.text);
                HasilWin.text = Convert.ToString(gantiangkanilai + gantiangkaNilai1);
                // Only the top four hands (royal flush, 5 of a kind, straight flush, 4 of a kind)
                // reset a bonus label, each to its own fixed text; the lower hands have no bonus
                // label.
                NilaiBonusRoyalFlush.text = "400";

            }
            //5 of a kind

            else if (bType == "9")
            {
                // Only "5K4K" selects the alternate timer and sprite here. The royal flush,
                // straight flush and 4 of a kind branches each accept two statuses.
                if (eStatus == "5K4K")
                {
                    CancelInvoke("TimerLimaofAkindM");
                    BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[16];
                }
                else
                {
                    CancelInvoke("TimerLimaofAkind");
                    BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[12];
                }

                FiveOfKind.text = "5 OF A KIND";
                int gantiangkanilai = int.Parse(NilaiAKingOf5.text);
                NilaiAKingOf5.text = "0";
                HasilPerhitungan.text = HasilAKingOf5 + NilaiAKingOf5.text;
                int gantiangkaNilai1 = int.Parse(HasilWin.text);
                HasilWin.text = Convert.ToString(gantiangkanilai + gantiangkaNilai1);
                NilaiBonus5ofAKing.text = "200";

            }
            //strif
            else if (bType == "8")
            {
                if (eStatus == "STRM" || eStatus == "STR4K")
                {
                    CancelInvoke("TimerSTRFlushM");
                    BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[36];
                }
                else
                {
                    CancelInvoke("TimerSTRFlush");
                    BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[32];
                }

                StraightFlush.text = "STR FLUSH";
                int gantiangkanilai = int.Parse(NilaiStraightFlush.text);
                NilaiStraightFlush.text = "0";
                HasilPerhitungan.text = HasilStraightFlush + NilaiStraightFlush.text;
                int gantiangkaNilai1 = int.Parse(HasilWin.text);
                HasilWin.text = Convert.ToString(gantiangkanilai + gantiangkaNilai1);
                NilaiBonusStraightFlush.text = "100";
            }
            //4 of a kind
            else if (bType == "7")
            {
                if (eStatus == "4K4K" || eStatus == "4KM")
                {
                    CancelInvoke("TimerEmpatofAkindM");
                    BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[10];
                }
                else
                {
                    CancelInvoke("TimerEmpatofAkind");
                    BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[6];
                }

                FourOfKind.text = "4 OF A KIND";
                int gantiangkanilai = int.Parse(NilaiAKingOf4.text);
                NilaiAKingOf4.text = "0";
                HasilPerhitungan.text = HasilAKingOf4 + NilaiAKingOf4.text;
                int gantiangkaNilai1 = int.Parse(HasilWin.text);
                HasilWin.text = Convert.ToString(gantiangkanilai + gantiangkaNilai1);
                NilaiBonus4ofAKing.text = "50";

            }
            //fullhouse
            else if (bType == "6")
            {
                // From full house down, there is one timer and one sprite per hand, with no
                // eStatus variant.
                CancelInvoke("TimerFullHouse");
                FullHouse.text = "FULLHOUSE";
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[18];
                int gantiangkanilai = int.Parse(NilaiFullHouse.text);
                NilaiFullHouse.text = "0";
                HasilPerhitungan.text = HasilFullHouse + NilaiFullHouse.text;
                int gantiangkaNilai1 = int.Parse(HasilWin.text);
                HasilWin.text = Convert.ToString(gantiangkanilai + gantiangkaNilai1);
            }
            //flush
            else if (bType == "5")
            {
                CancelInvoke("TimerFlush");
                Flush.text = "F L U S H";
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[20];
                int gantiangkanilai = int.Parse(NilaiFlush.text);
                NilaiFlush.text = "0";
                HasilPerhitungan.text = HasilFlush + NilaiFlush.text;
                int gantiangkaNilai1 = int.Parse(HasilWin.text);
                HasilWin.text = Convert.ToString(gantiangkanilai + gantiangkaNilai1);
            }
            //straight
            else if (bType == "4")
            {
                CancelInvoke("TimerStraight");
                Straight.text = "STRAIGHT";
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[30];
                int gantiangkanilai = int.Parse(NilaiStraight.text);
                NilaiStraight.text = "0";
                HasilPerhitungan.text = HasilStraight + NilaiStraight.text;
                int gantiangkaNilai1 = int.Parse(HasilWin.text);
                HasilWin.text = Convert.ToString(gantiangkanilai + gantiangkaNilai1);
            }
            //3ofa kind
            else if (bType == "3")
            {
                CancelInvoke("TimerTigaofAkind");
                ThreeOfKind.text = "3 OF A KIND";
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[4];
                int gantiangkanilai = int.Parse(NilaiAKingOf3.text);
                NilaiAKingOf3.text = "0";
                HasilPerhitungan.text = HasilAKingOf3 + NilaiAKingOf3.text;
                int gantiangkaNilai1 = int.Parse(HasilWin.text);
                HasilWin.text = Convert.ToString(gantiangkanilai + gantiangkaNilai1);
            }
            //2 Pairs
            else if (bType == "2")
            {
                CancelInvoke("TimerDuaPair");
                TwoPairs.text = "2 PAIRS 10";
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[2];
                int gantiangkanilai = int.Parse(NilaiPair2.text);
                NilaiPair2.text = "0";
                HasilPerhitungan.text = HasilPair2 + NilaiPair2.text;
                int gantiangkaNilai1 = int.Parse(HasilWin.text);
                HasilWin.text = Convert.ToString(gantiangkanilai + gantiangkaNilai1);
            }
            //ace pair
            else if (bType == "1")
            {
                CancelInvoke("TimerAcePair");
                AcePair.text = "ACE PAIR";
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[0];
                int gantiangkanilai = int.Parse(NilaiAcePair.text);
                NilaiAcePair.text = "0";
                HasilPerhitungan.text = HasilAcePair + NilaiAcePair.text;
                int gantiangkaNilai1 = int.Parse(HasilWin.text);
                HasilWin.text = Convert.ToString(gantiangkanilai + gantiangkaNilai1);
            }
            // This tail runs even when bType matched no branch, so TimerTakeCoinWin still starts
            // and the collect button is still enabled.
            HasilPerhitungan.color = Color.gray;
            NilaiRoyalFlush.color = Color.gray;
            NilaiAKingOf5.color = Color.gray;
            NilaiStraightFlush.color = Color.gray;
            NilaiAKingOf4.color = Color.gray;
            NilaiFullHouse.color = Color.gray;
            NilaiFlush.color = Color.gray;
            NilaiStraight.color = Color.gray;
            NilaiAKingOf3.color = Color.gray;
            NilaiPair2.color = Color.gray;
            NilaiAcePair.color = Color.gray;
            // bMouse is set to "6" before TimerTakeCoinWin starts, and is read by code outside
            // this method.
            bMouse = "6";
            // Fires immediately and then every 0.25 s until something cancels "TimerTakeCoinWin"
            // by name. A second Nilaicepat call before that would start a second copy.
            InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
            TombolBetCollect.interactable = true;
            DataGlobal.instance.StopSound();
        }
        else if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            //Royal
            if (bType == "10")
            {
                // Original adds the remainder straight to AngkaCredit. Only the plain timer name
                // is cancelled here, because the "M" variants are not used in this mode.
                CancelInvoke("TimerRoyalFlush");
                RoyalFlush.text = "ROYAL FLUSH";
                int gantiangkanilai = int.Parse(NilaiRoyalFlush.text);
                NilaiRoyalFlush.text = "0";
                // Worked case: NilaiRoyalFlush "1200" and AngkaCredit "50" give NilaiCredit 50,
                // then AngkaCredit "1250" and NilaiRoyalFlush "0".
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(gantiangkanilai + NilaiCredit);
                // Enables the coin-minus button again once the win has been credited.
                TombolCoinMinus.interactable = true;
                NilaiBonusRoyalFlush.text = "400";
            }
            //5Of a Kind        
            else if (bType == "9")
            {
                // Same pattern as the royal flush branch: cancel the count-up, move the remainder
                // into credit, and reset the bonus label to fixed text.
                CancelInvoke("TimerLimaofAkind");
                FiveOfKind.text = "5 OF A KIND";
                int gantiangkanilai = int.Parse(NilaiAKingOf5.text);
                NilaiAKingOf5.text = "0";
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(gantiangkanilai + NilaiCredit);
                TombolCoinMinus.interactable = true;
                NilaiBonus5ofAKing.text = "200";
            }
            //strif
            else if (bType == "8")
            {
                CancelInvoke("TimerSTRFlush");
                StraightFlush.text = "STR FLUSH";
                int gantiangkanilai = int.Parse(NilaiStraightFlush.text);
                NilaiStraightFlush.text = "0";
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(gantiangkanilai + NilaiCredit);
                TombolCoinMinus.interactable = true;
                NilaiBonusStraightFlush.text = "100";
            }
            //4 of a kind
            else if (bType == "7")
            {
                CancelInvoke("TimerEmpatofAkind");
                FourOfKind.text = "4 OF A KIND";
                int gantiangkanilai = int.Parse(NilaiAKingOf4.text);
                NilaiAKingOf4.text = "0";
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(gantiangkanilai + NilaiCredit);
                TombolCoinMinus.interactable = true;
                NilaiBonus4ofAKing.text = "50";

            }
            //fullhouse
            else if (bType == "6")
            {
                // Full house and the lower hands have no bonus label to restore, so each branch
                // ends after re-enabling TombolCoinMinus.
                CancelInvoke("TimerFullHouse");
                FullHouse.text = "FULLHOUSE";
                int gantiangkanilai = int.Parse(NilaiFullHouse.text);
                NilaiFullHouse.text = "0";
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(gantiangkanilai + NilaiCredit);
                TombolCoinMinus.interactable = true;
            }
            //Flush
            else if (bType == "5")
            {
                CancelInvoke("TimerFlush");
                Flush.text = "F L U S H";
                int gantiangkanilai = int.Parse(NilaiFlush.text);
                NilaiFlush.text = "0";
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(gantiangkanilai + NilaiCredit);
                TombolCoinMinus.interactable = true;
            }
            //straight
            else if (bType == "4")
            {
                CancelInvoke("TimerStraight");
                Straight.text = "STRAIGHT";
                int gantiangkanilai = int.Parse(NilaiStraight.text);
                NilaiStraight.text = "0";
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(gantiangkanilai + NilaiCredit);
                TombolCoinMinus.interactable = true;
            }
            //3ofa kind
            else if (bType == "3")
            {
                CancelInvoke("TimerTigaofAkind");
                ThreeOfKind.text = "3 OF A KIND";
                int gantiangkanilai = int.Parse(NilaiAKingOf3.text);
                NilaiAKingOf3.text = "0";
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(gantiangkanilai + NilaiCredit);
                TombolCoinMinus.interactable = true;
            }
            //2 Pairs
            else if (bType == "2")
            {
                CancelInvoke("TimerDuaPair");
                TwoPairs.text = "2 PAIRS 10";
                int gantiangkanilai = int.Parse(NilaiPair2.text);
                NilaiPair2.text = "0";
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(gantiangkanilai + NilaiCredit);
                TombolCoinMinus.interactable = true;
            }
            //ace pair
            else if (bType == "1")
            {
                CancelInvoke("TimerAcePair");
                AcePair.text = "ACE PAIR";
                int gantiangkanilai = int.Parse(NilaiAcePair.text);
                NilaiAcePair.text = "0";
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(gantiangkanilai + NilaiCredit);
                TombolCoinMinus.interactable = true;
            }
            // Unlike Allnew, no timer takes over here. The round goes on to lanjutMasukHistori,
            // which is called even when bType matched no branch.
            DataGlobal.instance.StopSound();

            lanjutMasukHistori();

        }

    }

    /// <summary>
    /// Bonus is the sum of the four bets times 40. Example: bets 1, 2, 3 and 4 give 10 × 40 = 400.
    /// NilaiBet runs first so the bet fields are current.
    /// </summary>
    private void BonusRoyal()
    {
        NilaiBet();
        int bonus = (bet01 + bet02 + bet03 + bet04) * 40;
        NilaiBonus.text = bonus.ToString();

        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            HasilWin.gameObject.SetActive(true);
        }

        Invoke("TimerNilai", 0.02f);
    }

    /// <summary>
    /// Same flow as BonusRoyal with a multiplier of 20. Bets 1, 2, 3 and 4 give 10 × 20 = 200.
    /// </summary>
    private void Bonus5()
    {
        NilaiBet();
        int bonus = (bet01 + bet02 + bet03 + bet04) * 20;
        NilaiBonus.text = bonus.ToString();

        // Only Allnew shows the HasilWin object here; Original leaves its active state unchanged.
        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            HasilWin.gameObject.SetActive(true);
        }

        // TimerNilai runs 0.02 s later, so the bet fields and NilaiBonus are already updated when
        // it reads them.
        Invoke("TimerNilai", 0.02f);
    }

    /// <summary>
    /// Multiplier 10: bets 1, 2, 3 and 4 give 10 × 10 = 100.
    /// </summary>
    private void BonusSTR()
    {
        NilaiBet();
        int bonus = (bet01 + bet02 + bet03 + bet04) * 10;
        NilaiBonus.text = bonus.ToString();

        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            HasilWin.gameObject.SetActive(true);
        }

        Invoke("TimerNilai", 0.02f);
    }

    /// <summary>
    /// Multiplier 5: bets 1, 2, 3 and 4 give 10 × 5 = 50.
    /// </summary>
    private void Bonus4()
    {
        NilaiBet();
        int bonus = (bet01 + bet02 + bet03 + bet04) * 5;
        NilaiBonus.text = bonus.ToString();

        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            HasilWin.gameObject.SetActive(true);
        }

        Invoke("TimerNilai", 0.02f);
    }

    /// <summary>
    /// Repeating tick that alternates BackgroundHasilPlay between sprites 22 and 23. lbTimer holds
    /// the phase (0 or 1) and lbJPnya counts completed phase-0 steps. With both at "0", ticks 1 to
    /// 5 show 22, 23, 22, 23, 22 while lbJPnya reaches 3, and tick 6 stops the timer and calls
    /// lanjuthasil. Only phases 0 and 1 are handled, so lbTimer must hold "0" or "1" when the cycle
    /// starts.
    /// </summary>
    private void TimerGoodLuck()
    {
        // The exit check uses lbJPnya as read at the start of the tick, so the tick after the
        // third increment is the one that stops.
        int gantiangkacetak = int.Parse(lbJPnya);

        if (gantiangkacetak == 3)
        {
            CancelInvoke("TimerGoodLuck");
            // lbJPnya is reset before lanjuthasil so the TimerDetectJP sweep starts its lap count
            // from zero. lbTimer is left as it was.
            lbJPnya = "0";

            lanjuthasil();
            return;
        }

        gantian6 = int.Parse(lbTimer);
        lbTimer = Convert.ToString(gantian6 + 1);

        if (gantian6 == 0)
        {
            BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[22];
            lbJPnya = Convert.ToString(gantiangkacetak + 1);

        }
        else if (gantian6 == 1)
        {
            BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[23];
            // Returning to phase 0 here makes the next tick a phase-0 step again, which is where
            // lbJPnya advances.
            lbTimer = "0";
        }
    }

    /// <summary>
    /// Maps the jackpot code in lbKodeJP to eStatusJP and, in Allnew, to a background sprite. It
    /// then starts the row sweep one second later. Any other code leaves eStatusJP unchanged but
    /// still starts TimerDetectJP.
    /// </summary>
    private void lanjuthasil()
    {
        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            CanvasJackpot.SetActive(true);
        }

        if (lbKodeJP == "J4K")
        {
            eStatusJP = "JP4K";
            if (DataGlobal.instance.PilihanTipeGame == "Allnew")
            {
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[8];
            }

        }
        else if (lbKodeJP == "JSTRF")
        {
            eStatusJP = "JPSTR";
            if (DataGlobal.instance.PilihanTipeGame == "Allnew")
            {
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[34];
            }

        }
        else if (lbKodeJP == "J5K")
        {
            eStatusJP = "JP5K";
            if (DataGlobal.instance.PilihanTipeGame == "Allnew")
            {
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[14];
            }

        }
        else if (lbKodeJP == "JRF")
        {
            eStatusJP = "JPRF";
            if (DataGlobal.instance.PilihanTipeGame == "Allnew")
            {
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[26];
            }

        }

        // The 1 s delay holds the sprite chosen above before the sweep starts; after that the
        // sweep ticks every 0.25 s.
        InvokeRepeating("TimerDetectJP", 1f, 0.25f);

    }

    /// <summary>
    /// Sweeps a highlight up the pay table rows, one row per 0.25 s tick, from ace pair (step 0) to
    /// royal flush (step 9). Step 10 clears the highlight and sets lbTimer back to "0", so each lap
    /// is 11 ticks. lbJPnya counts laps by rising at each step 0. The sweep stops on the row named
    /// by lbKodeJP, but only in the lap where lbJPnya already read 2 at the start of the tick. If
    /// lbKodeJP names none of the four jackpot rows, the sweep never stops.
    /// </summary>
    private void TimerDetectJP()
    {
        // gantian7 holds this tick's step, and lbTimer is already advanced for the next tick
        // before the branches run.
        gantian7 = int.Parse(lbTimer);
        lbTimer = Convert.ToString(gantian7 + 1);

        // Read before step 0 may raise lbJPnya, so the check against 2 in the later steps compares
        // the lap count as it was at the start of this tick.
        int gantiangkacetak = int.Parse(lbJPnya);

        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            // Each step hides the previous row and shows the next, so at most one JP row object is
            // active at a time.
            if (gantian7 == 0)
            {
                JPAcePair.SetActive(true);
                lbJPnya = Convert.ToString(gantiangkacetak + 1);
                DataGlobal.instance.SoundJpTing();
            }
            else if (gantian7 == 1)
            {
                JPAcePair.SetActive(false);
                JP2Pairs.SetActive(true);
                DataGlobal.instance.SoundJpTing();
            }
            else if (gantian7 == 2)
            {
                JP2Pairs.SetActive(false);
                JP3ofAKing.SetActive(true);
                DataGlobal.instance.SoundJpTing();
            }
            else if (gantian7 == 3)
            {
                JP3ofAKing.SetActive(false);
                JPStraight.SetActive(true);
                DataGlobal.instance.SoundJpTing();
            }
            else if (gantian7 == 4)
            {
                JPStraight.SetActive(false);
                JPFlush.SetActive(true);
                DataGlobal.instance.SoundJpTing();
            }
            else if (gantian7 == 5)
            {
                JPFlush.SetActive(false);
                JPFullHouse.SetActive(true);
                DataGlobal.instance.SoundJpTing();
            }
            else if (gantian7 == 6)
            {
                JPFullHouse.SetActive(false);
                JP4ofAKing.SetActive(true);
                // Example: lbJPnya "2" with lbKodeJP "J4K" stops on the 4 of a kind row. With
                // lbJPnya "1", the sweep passes this row with a ting.
                if (gantiangkacetak == 2)
                {
                    if (lbKodeJP == "J4K")
                    {
                        // The timer is cancelled before the blink starts because the blink reuses
                        // lbTimer and lbJPnya. Both are reset to "0" so the blink counts from
                        // scratch.
                        CancelInvoke("TimerDetectJP");
                        lbJPnya = "0";
                        lbTimer = "0";
                        // The blink replaces the ting sound for this tick; the ting plays only in
                        // the else branches.
                        InvokeRepeating("TimerGetEmpatofAkindJP", 0f, 0.25f);
                    }
                    else
                    {
                        DataGlobal.instance.SoundJpTing();
                    }
                }
                else
                {
                    DataGlobal.instance.SoundJpTing();
                }

            }
            else if (gantian7 == 7)
            {
                JP4ofAKing.SetActive(false);
                JPSTRFlush.SetActive(true);
                if (gantiangkacetak == 2)
                {
                    if (lbKodeJP == "JSTRF")
                    {
                        CancelInvoke("TimerDetectJP");
                        lbJPnya = "0";
                        lbTimer = "0";
                        InvokeRepeating("TimerGetSTRFlushJP", 0f, 0.25f);
                    }
                    else
                    {
                        DataGlobal.instance.SoundJpTing();
                    }
                }
                else
                {
                    DataGlobal.instance.SoundJpTing();
                }

            }
            else if (gantian7 == 8)
            {
                JPSTRFlush.SetActive(false);
                JP5ofAKing.SetActive(true);
                if (gantiangkacetak == 2)
                {
                    if (lbKodeJP == "J5K")
                    {
                        CancelInvoke("TimerDetectJP");
                        lbJPnya = "0";
                        lbTimer = "0";
                        InvokeRepeating("TimerGetLimaofAkindJP", 0f, 0.25f);
                    }
                    else
                    {
                        DataGlobal.instance.SoundJpTing();
                    }
                }
                else
                {
                    DataGlobal.instance.SoundJpTing();
                }

            }
            else if (gantian7 == 9)
            {
                JP5ofAKing.SetActive(false);
                JPRoyalFlush.SetActive(true);
                if (gantiangkacetak == 2)
                {
                    if (lbKodeJP == "JRF")
                    {
                        CancelInvoke("TimerDetectJP");
                        lbJPnya = "0";
                        lbTimer = "0";
                        InvokeRepeating("TimerGetRoyalFlushJP", 0f, 0.25f);
                    }
                    else
                    {
                        DataGlobal.instance.SoundJpTing();
                    }
                }
                else
                {
                    DataGlobal.instance.SoundJpTing();
                }

            }
            else if (gantian7 == 10)
            {
                // Clearing the royal flush row and restarting lbTimer at "0" makes the next tick
                // step 0, where the lap count rises.
                JPRoyalFlush.SetActive(false);
                lbTimer = "0";
            }
        }
        else if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            // Original highlights the Background* row objects instead of the JP* rows and does not
            // use CanvasJackpot. The step sequence and stop rule match the Allnew branch.
            if (gantian7 == 0)
            {
                BackgroundAcePair.SetActive(true);
                lbJPnya = Convert.ToString(gantiangkacetak + 1);
                DataGlobal.instance.SoundJpTing();
            }
            else if (gantian7 == 1)
            {
                BackgroundAcePair.SetActive(false);
                BackgroundTwoPairs.SetActive(true);
                DataGlobal.instance.SoundJpTing();
            }
            else if (gantian7 == 2)
            {
                BackgroundTwoPairs.SetActive(false);
                BackgroundThreeOfKind.SetActive(true);
                DataGlobal.instance.SoundJpTing();
            }
            else if (gantian7 == 3)
            {
                BackgroundThreeOfKind.SetActive(false);
                BackgroundStraight.SetActive(true);
                DataGlobal.instance.SoundJpTing();
            }
            else if (gantian7 == 4)
            {
                BackgroundStraight.SetActive(false);
                BackgroundFlush.SetActive(true);
                DataGlobal.instance.SoundJpTing();
            }
            else if (gantian7 == 5)
            {
                BackgroundFlush.SetActive(false);
                BackgroundFullHouse.SetActive(true);
                DataGlobal.instance.SoundJpTing();
            }
            else if (gantian7 == 6)
            {
                BackgroundFullHouse.SetActive(false);
                BackgroundFourOfKind.SetActive(true);
                DataGlobal.instance.SoundJpTing();
                // Here the ting has already played before the stop check, so the matching row
                // still tings once before the win begins.
                if (gantiangkacetak == 2 )
                {
                    if (lbKodeJP == "J4K")
                    {
                        CancelInvoke("TimerDetectJP");

                        // Original skips the blink stage and starts the win directly: masukKartu,
                        // then lbType "7", then lbTimer "0" so TimerEmpatofAkindJP counts from its
                        // first phase.
                        masukKartu();
                        lbType = "7";
                        lbTimer = "0";

                        DataGlobal.instance.SoundWin4k();
                        InvokeRepeating("TimerEmpatofAkindJP", 0f, 0.25f);
                        loadingHujanUang.SetActive(true);
                        // lbJPnya is not reset on this path, so it still holds "2" after the sweep
                        // stops.
                        Invoke("TimerNilai", 0.02f);
                    }
                }
                
            }
            else if (gantian7 == 7)
            {
                BackgroundFourOfKind.SetActive(false);
                BackgroundStraightFlush.SetActive(true);
                DataGlobal.instance.SoundJpTing();
                if (gantiangkacetak == 2)
                {
                    if (lbKodeJP == "JSTRF")
                    {
                        CancelInvoke("TimerDetectJP");

                        masukKartu();
                        // Same start-up as the 4 of a kind stop, with lbType "8", the straight
                        // flush sound and TimerSTRFlushJP.
                        lbType = "8";
                        lbTimer = "0";

                        DataGlobal.instance.SoundWinStrf();
                        InvokeRepeating("TimerSTRFlushJP", 0f, 0.25f);
                        loadingHujanUang.SetActive(true);
                        Invoke("TimerNilai", 0.02f);
                    }
                }
                
            }
            else if (gantian7 == 8)
            {
                BackgroundStraightFlush.SetActive(false);
                BackgroundFiveOfKind.SetActive(true);
                DataGlobal.instance.SoundJpTing();
                if (gantiangkacetak == 2)
                {
                    if (lbKodeJP == "J5K")
                    {
                        CancelInvoke("TimerDetectJP");

                        masukKartu();
                        // lbType "9" starts the 5 of a kind win through TimerLimaofAkindJP.
                        lbType = "9";
                        lbTimer = "0";

                        DataGlobal.instance.SoundWin5k();
                        InvokeRepeating("TimerLimaofAkindJP", 0f, 0.25f);
                        loadingHujanUang.SetActive(true);
                        Invoke("TimerNilai", 0.02f);
                    }
                }
                
            }
            else if (gantian7 == 9)
            {
                BackgroundFiveOfKind.SetActive(false);
                BackgroundRoyalFlush.SetActive(true);
                DataGlobal.instance.SoundJpTing();
                if (gantiangkacetak == 2)
                {
                    if (lbKodeJP == "JRF")
                    {
                        CancelInvoke("TimerDetectJP");

                        masukKartu();
                        // lbType "10" starts the royal flush win through TimerRoyalFlushJP.
                        lbType = "10";
                        lbTimer = "0";

                        DataGlobal.instance.SoundWinRf();
                        InvokeRepeating("TimerRoyalFlushJP", 0f, 0.25f);
                        loadingHujanUang.SetActive(true);
                        Invoke("TimerNilai", 0.02f);
                    }
                }
                
            }
            else if (gantian7 == 10)
            {
                // A lap with no match ends here, and the next tick returns to step 0.
                BackgroundRoyalFlush.SetActive(false);
                lbTimer = "0";
            }
        }


    }

    /// <summary>
    /// Blinks the royal flush row with the same two-phase counter as TimerGoodLuck: phase 0 hides
    /// the row and raises lbJPnya, and phase 1 shows it and resets lbTimer. Starting from "0"/"0",
    /// it blinks for five ticks, ends hidden, and calls MasukRoyalFlushJP on the sixth tick.
    /// </summary>
    private void TimerGetRoyalFlushJP()
    {
        int gantiangkacetak = int.Parse(lbJPnya);

        if (gantiangkacetak == 3)
        {
            CancelInvoke("TimerGetRoyalFlushJP");
            // lbJPnya is set back to "0" before the next stage runs, so the next jackpot starts
            // its count from zero.
            lbJPnya = "0";
            MasukRoyalFlushJP();
            return;
        }

        gantian6 = int.Parse(lbTimer);
        lbTimer = Convert.ToString(gantian6 + 1);

        if (gantian6 == 0)
        {
            JPRoyalFlush.SetActive(false);
            lbJPnya = Convert.ToString(gantiangkacetak + 1);
        }
        else if (gantian6 == 1)
        {
            JPRoyalFlush.SetActive(true);
            lbTimer = "0";
        }
    }

   

    /// <summary>
    /// Same blink for the 5 of a kind row; it ends by calling MasukLimaofAkindJP.
    /// </summary>
    private void TimerGetLimaofAkindJP()
    {
        int gantiangkacetak = int.Parse(lbJPnya);

        if (gantiangkacetak == 3)
        {
            CancelInvoke("TimerGetLimaofAkindJP");
            lbJPnya = "0";
            MasukLimaofAkindJP();
            return;
        }

        gantian6 = int.Parse(lbTimer);
        lbTimer = Convert.ToString(gantian6 + 1);

        if (gantian6 == 0)
        {
            JP5ofAKing.SetActive(false);
            lbJPnya = Convert.ToString(gantiangkacetak + 1);
        }
        else if (gantian6 == 1)
        {
            JP5ofAKing.SetActive(true);
            lbTimer = "0";
        }
    }

    
    /// <summary>
    /// Same blink for the straight flush row; it ends by calling MasukSTRFlushJP.
    /// </summary>
    private void TimerGetSTRFlushJP()
    {
        int gantiangkacetak = int.Parse(lbJPnya);

        if (gantiangkacetak == 3)
        {
            CancelInvoke("TimerGetSTRFlushJP");
            lbJPnya = "0";
            MasukSTRFlushJP();
            return;
        }

        gantian6 = int.Parse(lbTimer);
        lbTimer = Convert.ToString(gantian6 + 1);

        if (gantian6 == 0)
        {
            JPSTRFlush.SetActive(false);
            lbJPnya = Convert.ToString(gantiangkacetak + 1);
        }
        else if (gantian6 == 1)
        {
            JPSTRFlush.SetActive(true);
            lbTimer = "0";
        }
    }

    
    /// <summary>
    /// Same blink for the 4 of a kind row; it ends by calling MasukEmpatofAkindJP.
    /// </summary>
    private void TimerGetEmpatofAkindJP()
    {
        int gantiangkacetak = int.Parse(lbJPnya);

        if (gantiangkacetak == 3)
        {
            CancelInvoke("TimerGetEmpatofAkindJP");
            lbJPnya = "0";
            MasukEmpatofAkindJP();
            return;
        }

        gantian6 = int.Parse(lbTimer);
        lbTimer = Convert.ToString(gantian6 + 1);

        if (gantian6 == 0)
        {
            JP4ofAKing.SetActive(false);
            lbJPnya = Convert.ToString(gantiangkacetak + 1);
        }
        else if (gantian6 == 1)
        {
            JP4ofAKing.SetActive(true);
            lbTimer = "0";
        }
    }


    /// <summary>
    /// Starts the 4 of a kind jackpot win after the Allnew blink. It sets lbType to "7", hides the
    /// jackpot canvas and row, plays the win sound, and starts TimerEmpatofAkindJP.
    /// </summary>
    private void MasukEmpatofAkindJP()
    {
        masukKartu();
        lbType = "7";
        // Reset so TimerEmpatofAkindJP reads phase 0 on its first tick, which fires at once
        // because the first delay is 0.
        lbTimer = "0";

        CanvasJackpot.SetActive(false);
        JP4ofAKing.SetActive(false);
        DataGlobal.instance.SoundWin4k();
        InvokeRepeating("TimerEmpatofAkindJP", 0f, 0.25f);
        loadingHujanUang.SetActive(true);
        // Unlike the Original path in TimerDetectJP, this path also shows HasilWin, where the
        // Allnew result is displayed.
        HasilWin.gameObject.SetActive(true);
        // TimerNilai is scheduled 0.02 s later, after the win timer has already had its first
        // immediate tick.
        Invoke("TimerNilai", 0.02f);
    }

    /// <summary>
    /// Straight flush version of MasukEmpatofAkindJP: lbType "8", the straight flush sound, and
    /// TimerSTRFlushJP.
    /// </summary>
    private void MasukSTRFlushJP()
    {
        masukKartu();
        lbType = "8";
        lbTimer = "0";

        CanvasJackpot.SetActive(false);
        JPSTRFlush.SetActive(false);
        DataGlobal.instance.SoundWinStrf();
        InvokeRepeating("TimerSTRFlushJP", 0f, 0.25f);
        loadingHujanUang.SetActive(true);
        HasilWin.gameObject.SetActive(true);
        Invoke("TimerNilai", 0.02f);
    }
}
