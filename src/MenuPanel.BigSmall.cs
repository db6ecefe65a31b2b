/*
 * Runs two parts of a card game on one MenuPanel. scanKembaracakFile2 scans seven card codes for
 * matching ranks, fills the Colok and TutupColok slots and starts the Kartu123 reveal timer.
 * MulaiBigSmall opens a Big/Small gamble by doubling the current hand's win label and redrawing
 * the hand. The Big, Small and Exit buttons then start timers that flicker random cards in
 * Kartu[0] for ten ticks before settling on a drawn card. Both timers share the AcakKartuBigSmall
 * counter and the draw code field; the exit path halves the win label again and posts the hand to
 * the server.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Networking;

public partial class MenuPanel : MonoBehaviour

{

    #region Hasil
    /// <summary>
    /// Looks for matching ranks among the seven card codes bSatu to bTujuh, each read as a suit
    /// character followed by a rank character at index 1. Identical full codes send control to
    /// step() instead. Otherwise rank pairs are recorded greedily in the fixed order 1-2, 1-3 and
    /// so on up to 6-7. The rank goes into the first empty Colok slot and the two positions, as a
    /// digit string such as "25", into the first empty TutupColok slot. Slots are only filled,
    /// never cleared, so they must be emptied before the call.
    /// </summary>
    private void scanKembaracakFile2()
    {
        // All 21 pairs of the seven codes are compared as whole strings first. The first identical
        // pair starts step() and returns, so on that path no slot is filled, TombolColok is left
        // as it is and Kartu123 is not started.
        if (bSatu == bDua) { StartCoroutine(step()); return; }
        if (bSatu == bTiga) { StartCoroutine(step()); return; }
        if (bSatu == bEmpat) { StartCoroutine(step()); return; }
        if (bSatu == bLima) { StartCoroutine(step()); return; }
        if (bSatu == bEnam) { StartCoroutine(step()); return; }
        if (bSatu == bTujuh) { StartCoroutine(step()); return; }

        // The checks continue through every remaining pair in a fixed order; every branch does the
        // same thing, so the order only decides which comparison fires first.
        if (bDua == bTiga) { StartCoroutine(step()); return; }
        if (bDua == bEmpat) { StartCoroutine(step()); return; }
        if (bDua == bLima) { StartCoroutine(step()); return; }
        if (bDua == bEnam) { StartCoroutine(step()); return; }
        if (bDua == bTujuh) { StartCoroutine(step()); return; }

        if (bTiga == bEmpat) { StartCoroutine(step()); return; }
        if (bTiga == bLima) { StartCoroutine(step()); return; }
        if (bTiga == bEnam) { StartCoroutine(step()); return; }
        if (bTiga == bTujuh) { StartCoroutine(step()); return; }

        if (bEmpat == bLima) { StartCoroutine(step()); return; }
        if (bEmpat == bEnam) { StartCoroutine(step()); return; }
        if (bEmpat == bTujuh) { StartCoroutine(step()); return; }
        if (bLima == bEnam) { StartCoroutine(step()); return; }
        if (bLima == bTujuh) { StartCoroutine(step()); return; }
        // Reaching the code below means all seven codes are distinct as whole strings, although
        // two of them may still share a rank character.
        if (bEnam == bTujuh) { StartCoroutine(step()); return; }

        // One flag per position marks a card already used in a recorded pair. The flags are local,
        // so each call starts with all seven cards free, unlike the Colok and TutupColok fields,
        // which keep their values between calls.
        bool adaSatu = false;
        bool adaDua = false;
        bool adaTiga = false;
        bool adaEmpat = false;
        bool adaLima = false;
        bool adaEnam = false;
        bool adaTujuh = false;

        // Substring(1, 1) takes the rank character and throws ArgumentOutOfRangeException for a
        // code shorter than two characters. Example: bSatu "h5", bDua "c5" and bTiga "d5" record
        // rank "5" with positions "12" here. The later 1-3 and 2-3 checks are skipped because
        // adaSatu and adaDua are already set, so three cards of one rank produce a single recorded
        // pair.
        if (bSatu.Substring(1, 1) == bDua.Substring(1, 1) && !adaSatu && !adaDua)
        {
            // The rank lands in the first empty slot of Colok1, Colok2 and Colok3. If all three
            // are already filled, the rank is dropped, but the two cards are still marked as used
            // below.
            if (Colok1 == "")
            {
                Colok1 = bSatu.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bSatu.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bSatu.Substring(1, 1);
                    }
                }
            }

            // The position code is placed by the same first-empty rule as the rank, but
            // independently of it. The Colok and TutupColok slots therefore stay aligned only
            // while both sets start out equally filled.
            if (TutupColok1 == "")
            {
                TutupColok1 = "12";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "12";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "12";
                    }
                }
            }

            // Marking both positions stops either card from joining a second pair. Four cards of
            // one rank therefore give two pairs, for example 1-2 and then 3-4, instead of six.
            adaSatu = true;
            adaDua = true;
        }
        // Each later block differs only in the second position checked and the two-digit code
        // stored. Example: bSatu "h5", bDua "cK", bTiga "d5" and bEmpat "sK" skip the 1-2 block
        // and record "5" with "13" here. The 2-4 block then records "K" with "24".
        if (bSatu.Substring(1, 1) == bTiga.Substring(1, 1) && !adaSatu && !adaTiga)
        {
            if (Colok1 == "")
            {
                Colok1 = bSatu.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bSatu.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bSatu.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "13";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "13";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "13";
                    }
                }
            }

            adaSatu = true;
            adaTiga = true;
        }
        if (bSatu.Substring(1, 1) == bEmpat.Substring(1, 1) && !adaSatu && !adaEmpat)
        {
            if (Colok1 == "")
            {
                Colok1 = bSatu.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bSatu.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bSatu.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "14";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "14";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "14";
                    }
                }
            }

            adaSatu = true;
            adaEmpat = true;
        }
        if (bSatu.Substring(1, 1) == bLima.Substring(1, 1) && !adaSatu && !adaLima)
        {
            if (Colok1 == "")
            {
                Colok1 = bSatu.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bSatu.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bSatu.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "15";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "15";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "15";
                    }
                }
            }

            adaSatu = true;
            adaLima = true;
        }
        if (bSatu.Substring(1, 1) == bEnam.Substring(1, 1) && !adaSatu && !adaEnam)
        {
            if (Colok1 == "")
            {
                Colok1 = bSatu.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bSatu.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bSatu.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "16";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "16";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "16";
                    }
                }
            }

            adaSatu = true;
            adaEnam = true;
        }
        if (bSatu.Substring(1, 1) == bTujuh.Substring(1, 1) && !adaSatu && !adaTujuh)
        {
            if (Colok1 == "")
            {
                Colok1 = bSatu.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bSatu.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bSatu.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "17";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "17";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "17";
                    }
                }
            }

            adaSatu = true;
            adaTujuh = true;
        }

        // These pairs start at the second card. Once bDua has joined a pair with bSatu, every
        // block in this group is skipped.
        if (bDua.Substring(1, 1) == bTiga.Substring(1, 1) && !adaDua && !adaTiga)
        {
            if (Colok1 == "")
            {
                Colok1 = bDua.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bDua.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bDua.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "23";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "23";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "23";
                    }
                }
            }

            adaDua = true;
            adaTiga = true;
        }
        if (bDua.Substring(1, 1) == bEmpat.Substring(1, 1) && !adaDua && !adaEmpat)
        {
            if (Colok1 == "")
            {
                Colok1 = bDua.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bDua.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bDua.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "24";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "24";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "24";
                    }
                }
            }

            adaDua = true;
            adaEmpat = true;
        }
        if (bDua.Substring(1, 1) == bLima.Substring(1, 1) && !adaDua && !adaLima)
        {
            if (Colok1 == "")
            {
                Colok1 = bDua.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bDua.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bDua.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "25";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "25";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "25";
                    }
                }
            }

            adaDua = true;
            adaLima = true;
        }
        if (bDua.Substring(1, 1) == bEnam.Substring(1, 1) && !adaDua && !adaEnam)
        {
            if (Colok1 == "")
            {
                Colok1 = bDua.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bDua.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bDua.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "26";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "26";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "26";
                    }
                }
            }

            adaDua = true;
            adaEnam = true;
        }
        if (bDua.Substring(1, 1) == bTujuh.Substring(1, 1) && !adaDua && !adaTujuh)
        {
            if (Colok1 == "")
            {
                Colok1 = bDua.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bDua.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bDua.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "27";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "27";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "27";
                    }
                }
            }

            adaDua = true;
            adaTujuh = true;
        }

        // These pairs start at the third card and are guarded by the same used-card flags, so a
        // card already paired with bSatu or bDua is passed over.
        if (bTiga.Substring(1, 1) == bEmpat.Substring(1, 1) && !adaTiga && !adaEmpat)
        {
            if (Colok1 == "")
            {
                Colok1 = bTiga.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bTiga.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bTiga.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "34";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "34";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "34";
                    }
                }
            }

            adaTiga = true;
            adaEmpat = true;
        }
        if (bTiga.Substring(1, 1) == bLima.Substring(1, 1) && !adaTiga && !adaLima)
        {
            if (Colok1 == "")
            {
                Colok1 = bTiga.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bTiga.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bTiga.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "35";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "35";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "35";
                    }
                }
            }

            adaTiga = true;
            adaLima = true;
        }
        if (bTiga.Substring(1, 1) == bEnam.Substring(1, 1) && !adaTiga && !adaEnam)
        {
            if (Colok1 == "")
            {
                Colok1 = bTiga.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bTiga.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bTiga.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "36";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "36";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "36";
                    }
                }
            }

            adaTiga = true;
            adaEnam = true;
        }
        if (bTiga.Substring(1, 1) == bTujuh.Substring(1, 1) && !adaTiga && !adaTujuh)
        {
            if (Colok1 == "")
            {
                Colok1 = bTiga.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bTiga.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bTiga.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "37";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "37";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "37";
                    }
                }
            }

            adaTiga = true;
            adaTujuh = true;
        }

        // Pairs starting at the fourth card; by this point up to three pairs may already fill
        // every slot, and a further match then only sets its flags.
        if (bEmpat.Substring(1, 1) == bLima.Substring(1, 1) && !adaEmpat && !adaLima)
        {
            if (Colok1 == "")
            {
                Colok1 = bEmpat.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bEmpat.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bEmpat.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "45";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "45";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "45";
                    }
                }
            }

            adaEmpat = true;
            adaLima = true;
        }
        if (bEmpat.Substring(1, 1) == bEnam.Substring(1, 1) && !adaEmpat && !adaEnam)
        {
            if (Colok1 == "")
            {
                Colok1 = bEmpat.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bEmpat.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bEmpat.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "46";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "46";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "46";
                    }
                }
            }

            adaEmpat = true;
            adaEnam = true;
        }
        if (bEmpat.Substring(1, 1) == bTujuh.Substring(1, 1) && !adaEmpat && !adaTujuh)
        {
            if (Colok1 == "")
            {
                Colok1 = bEmpat.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bEmpat.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bEmpat.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "47";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "47";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "47";
                    }
                }
            }

            adaEmpat = true;
            adaTujuh = true;
        }

        if (bLima.Substring(1, 1) == bEnam.Substring(1, 1) && !adaLima && !adaEnam)
        {
            if (Colok1 == "")
            {
                Colok1 = bLima.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bLima.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bLima.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "56";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "56";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "56";
                    }
                }
            }

            adaLima = true;
            adaEnam = true;
        }
        if (bLima.Substring(1, 1) == bTujuh.Substring(1, 1) && !adaLima && !adaTujuh)
        {
            if (Colok1 == "")
            {
                Colok1 = bLima.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bLima.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bLima.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "5712";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "57";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "57";
                    }
                }
            }

            adaLima = true;
            adaTujuh = true;
        }

        // The last pair tests its two flags in the opposite order to the other blocks, which does
        // not change the result.
        if (bEnam.Substring(1, 1) == bTujuh.Substring(1, 1) && !adaTujuh && !adaEnam)
        {
            if (Colok1 == "")
            {
                Colok1 = bEnam.Substring(1, 1);
            }
            else
            {
                if (Colok2 == "")
                {
                    Colok2 = bEnam.Substring(1, 1);
                }
                else
                {
                    if (Colok3 == "")
                    {
                        Colok3 = bEnam.Substring(1, 1);
                    }
                }
            }

            if (TutupColok1 == "")
            {
                TutupColok1 = "67";
            }
            else
            {
                if (TutupColok2 == "")
                {
                    TutupColok2 = "67";
                }
                else
                {
                    if (TutupColok3 == "")
                    {
                        TutupColok3 = "67";
                    }
                }
            }

            adaTujuh = true;
            adaEnam = true;
        }

        // TombolColok is disabled only when no exact duplicate was found. The reveal timer runs
        // Kartu123 at once and then every KecepatanBukaanKartu seconds, and this method never
        // cancels it.
        TombolColok.interactable = false;
        InvokeRepeating("Kartu123", 0f, KecepatanBukaanKartu);
    }

    #endregion

    #region Nilai
    /// <summary>
    /// Reads the four bet fields into bet01 to bet04 for the totals built in MulaiBigSmall and
    /// TimerHasilBigSmallExit. An empty field counts as 0. Any other text goes to int.Parse, which
    /// throws FormatException for non-numeric text and OverflowException beyond the int range,
    /// leaving the later bets unread.
    /// </summary>
    private void NilaiBet()
    {
        // Only the exact empty string is treated as zero; a field holding only spaces still
        // reaches int.Parse and throws.
        if (BetSatu.text == "")
        {
            bet01 = 0;
        }
        else
        {
            bet01 = int.Parse(BetSatu.text);
        }

        if (BetDua.text == "")
        {
            bet02 = 0;
        }
        else
        {
            bet02 = int.Parse(BetDua.text);
        }

        if (BetTiga.text == "")
        {
            bet03 = 0;
        }
        else
        {
            bet03 = int.Parse(BetTiga.text);
        }

        if (BetEmpat.text == "")
        {
            bet04 = 0;
        }
        else
        {
            bet04 = int.Parse(BetEmpat.text);
        }
    }
    #endregion

    #region Available Big Small

    /// <summary>
    /// Enters the Big/Small gamble. It swaps the normal buttons for Exit, Big and Small, doubles
    /// the displayed win of the current hand type, and redraws the hand with a face-down card in
    /// slot 0, where the gamble card later appears. The whole body is skipped while TimerNilai is
    /// being invoked, so a call during that timer changes nothing.
    /// </summary>
    public void MulaiBigSmall()
    {
        if (!IsInvoking("TimerNilai"))
        {
            posisiBerapa = 1;
            // Hiding and disabling the gamble, bet-collect and deal buttons keeps them from being
            // pressed while the gamble is open. Exit, Big and Small become the buttons shown.
            TombolBigSmall.gameObject.SetActive(false);
            TombolBigSmall.interactable = false;

            TombolBetCollect.gameObject.SetActive(false);
            TombolBetCollect.interactable = false;
            TombolDeal.gameObject.SetActive(false);
            TombolDeal.interactable = false;

            TombolBigSmallExit.gameObject.SetActive(true);
            TombolBigSmallExit.interactable = true;
            TombolBigSmallBig.gameObject.SetActive(true);
            TombolBigSmallBig.interactable = true;
            TombolBigSmallSmall.gameObject.SetActive(true);
            TombolBigSmallSmall.interactable = true;

            // TimerTakeCoinWin is cancelled so that repeating timer stops before the win label is
            // doubled below, and the bet button sprite goes back to its first entry.
            CancelInvoke("TimerTakeCoinWin");
            ImageTombolBet.sprite = ImageTombolBetSprites[0];

            // bType selects which win label is doubled: "6" NilaiFullHouse, "5" NilaiFlush, "4"
            // NilaiStraight, "3" NilaiAKingOf3, "2" NilaiPair2 and "1" NilaiAcePair. Any other
            // value doubles nothing. Example: bType "4" with NilaiStraight "150" becomes "300".
            // TimerHasilBigSmallExit divides the same label by 2, so both must see the same bType.
            if (bType == "6")
            {
                // int.Parse throws if the label is empty or not a whole number. The buttons above
                // have then already been switched, but the mode setup and hand redraw below are
                // skipped.
                int angkanilaiHandBig = int.Parse(NilaiFullHouse.text);
                angkanilaiHandBig = angkanilaiHandBig * 2;
                NilaiFullHouse.text = angkanilaiHandBig.ToString();
            }
            else if (bType == "5")
            {
                int angkanilaiHandBig = int.Parse(NilaiFlush.text);
                angkanilaiHandBig = angkanilaiHandBig * 2;
                NilaiFlush.text = angkanilaiHandBig.ToString();
            }
            else if (bType == "4")
            {
                int angkanilaiHandBig = int.Parse(NilaiStraight.text);
                angkanilaiHandBig = angkanilaiHandBig * 2;
                NilaiStraight.text = angkanilaiHandBig.ToString();
            }
            else if (bType == "3")
            {
                int angkanilaiHandBig = int.Parse(NilaiAKingOf3.text);
                angkanilaiHandBig = angkanilaiHandBig * 2;
                NilaiAKingOf3.text = angkanilaiHandBig.ToString();
            }
            else if (bType == "2")
            {
                int angkanilaiHandBig = int.Parse(NilaiPair2.text);
                angkanilaiHandBig = angkanilaiHandBig * 2;
                NilaiPair2.text = angkanilaiHandBig.ToString();
            }
            else if (bType == "1")
            {
                int angkanilaiHandBig = int.Parse(NilaiAcePair.text);
                angkanilaiHandBig = angkanilaiHandBig * 2;
                NilaiAcePair.text = angkanilaiHandBig.ToString();
            }

            // Allnew mode rebuilds the result formula of the current hand from the total stake,
            // with a trailing "x 2" for the doubled win. Example: bets 10, 20, empty and 5 give
            // bettotal 35, so bType "4" yields HasilStraight "3 x 35 x 2 = ".
            if (DataGlobal.instance.PilihanTipeGame == "Allnew")
            {
                NilaiBet();
                int bettotal = bet01 + bet02 + bet03 + bet04;

                if (bType == "6")
                {
                    // The leading factors 7, 5, 3, 2, 1 and 1 are fixed per hand type.
                    // TimerHasilBigSmallExit rebuilds the same strings with the same factors,
                    // minus the "x 2".
                    HasilFullHouse = "7" + " x " + Convert.ToString(bettotal) + " x " + "2" + " = ";
                }
                else if (bType == "5")
                {
                    HasilFlush = "5" + " x " + Convert.ToString(bettotal) + " x " + "2" + " = ";
                }
                else if (bType == "4")
                {
                    HasilStraight = "3" + " x " + Convert.ToString(bettotal) + " x " + "2" + " = ";
                }
                else if (bType == "3")
                {
                    HasilAKingOf3 = "2" + " x " + Convert.ToString(bettotal) + " x " + "2" + " = ";
                }
                else if (bType == "2")
                {
                    HasilPair2 = "1" + " x " + Convert.ToString(bettotal) + " x " + "2" + " = ";
                }
                else if (bType == "1")
                {
                    HasilAcePair = "1" + " x " + Convert.ToString(bettotal) + " x " + "2" + " = ";
                }

            }
            else if (DataGlobal.instance.PilihanTipeGame == "Original")
            {
                // Original mode builds no formula. It locks TombolColok and the coin plus and
                // minus buttons for the gamble instead.
                TombolColok.interactable = false;

                TombolCoinPlus.interactable = false;
                TombolCoinMinus.interactable = false;
            }

            // After HapusKartu, slot 0 gets the back sprite of the current mode and slots 1 to 7
            // show the hand codes lSatu to lTujuh. The flicker timers later write only to slot 0.
            HapusKartu();
            Kartu[0].sprite = tutup[modeBerapa];
            TampilKartu(1, lSatu);
            TampilKartu(2, lDua);
            TampilKartu(3, lTiga);
            TampilKartu(4, lEmpat);
            TampilKartu(5, lLima);
            TampilKartu(6, lEnam);
            TampilKartu(7, lTujuh);
        }
    }

    /// <summary>
    /// The Big button sets draw code "2", which TimerHasilBigSmall maps to the KartuSmall pool and
    /// the "SMALL" label. TombolBigSmallOff runs first, and then the timer starts immediately with
    /// a 0.01-second repeat rate.
    /// </summary>
    public void TombolBigSmall_Big()
    {
        TombolBigSmallOff();
        KartuAcakBigSmallDraw = "2";
        InvokeRepeating("TimerHasilBigSmall", 0f, 0.01f);
    }

    /// <summary>
    /// The Small button sets draw code "3", which TimerHasilBigSmall maps to the KartuBig pool and
    /// the "BIG" label; everything else matches TombolBigSmall_Big.
    /// </summary>
    public void TombolBigSmall_Small()
    {
        TombolBigSmallOff();
        KartuAcakBigSmallDraw = "3";
        InvokeRepeating("TimerHasilBigSmall", 0f, 0.01f);
    }
    #endregion

    #region BigSmall

    /// <summary>
    /// Shows one card code in slot 0. The first character picks the suit array and the second the
    /// rank. Within each suit array, modeBerapa selects a block of 13 sprites, with A at offset 1,
    /// digits at their own value, and J, Q and K at 10, 11 and 12. Example: modeBerapa 2 and "hQ"
    /// show heart[37].
    /// </summary>
    private void TampilKartuAcak(string Data)
    {
        // Substring throws for codes shorter than two characters. Characters after the second are
        // ignored, so only a one-character rank is ever read.
        string tipe = Data.Substring(0, 1);
        string angka = Data.Substring(1, 1);

        // A first character other than c, d, h, s or j matches no case and leaves slot 0
        // unchanged.
        switch (tipe)
        {
            case "c"://Club
                if (angka == "A")
                {
                    Kartu[0].sprite = club[modeBerapa * 13 + 1];
                }
                else if (angka == "J")
                {
                    Kartu[0].sprite = club[modeBerapa * 13 + 10];
                }
                else if (angka == "Q")
                {
                    Kartu[0].sprite = club[modeBerapa * 13 + 11];
                }
                else if (angka == "K")
                {
                    Kartu[0].sprite = club[modeBerapa * 13 + 12];
                }
                else
                {
                    // Any rank other than A, J, Q or K goes through Int32.Parse, which throws
                    // FormatException for a non-digit character.
                    Kartu[0].sprite = club[modeBerapa * 13 + Int32.Parse(angka)];
                }
                break;
            case "d"://diamond
                if (angka == "A")
                {
                    Kartu[0].sprite = diamond[modeBerapa * 13 + 1];
                }
                else if (angka == "J")
                {
                    Kartu[0].sprite = diamond[modeBerapa * 13 + 10];
                }
                else if (angka == "Q")
                {
                    Kartu[0].sprite = diamond[modeBerapa * 13 + 11];
                }
                else if (angka == "K")
                {
                    Kartu[0].sprite = diamond[modeBerapa * 13 + 12];
                }
                else
                {
                    Kartu[0].sprite = diamond[modeBerapa * 13 + Int32.Parse(angka)];
                }
                break;
            case "h"://heart
                if (angka == "A")
                {
                    Kartu[0].sprite = heart[modeBerapa * 13 + 1];
                }
                else if (angka == "J")
                {
                    Kartu[0].sprite = heart[modeBerapa * 13 + 10];
                }
                else if (angka == "Q")
                {
                    Kartu[0].sprite = heart[modeBerapa * 13 + 11];
                }
                else if (angka == "K")
                {
                    Kartu[0].sprite = heart[modeBerapa * 13 + 12];
                }
                else
                {
                    Kartu[0].sprite = heart[modeBerapa * 13 + Int32.Parse(angka)];
                }
                break;
            case "s"://spade
                if (angka == "A")
                {
                    Kartu[0].sprite = spade[modeBerapa * 13 + 1];
                }
                else if (angka == "J")
                {
                    Kartu[0].sprite = spade[modeBerapa * 13 + 10];
                }
                else if (angka == "Q")
                {
                    Kartu[0].sprite = spade[modeBerapa * 13 + 11];
                }
                else if (angka == "K")
                {
                    Kartu[0].sprite = spade[modeBerapa * 13 + 12];
                }
                else
                {
                    Kartu[0].sprite = spade[modeBerapa * 13 + Int32.Parse(angka)];
                }
                break;
            // Jokers use two sprites per mode: "jB" shows joker[modeBerapa * 2] and "jR" the one
            // after it. Any other second character leaves slot 0 unchanged.
            case "j"://joker
                if (angka == "B")
                {
                    Kartu[0].sprite = joker[modeBerapa * 2];
                }
                else if (angka == "R")
                {
                    Kartu[0].sprite = joker[modeBerapa * 2 + 1];
                }
                break;
        }
    }

    /// <summary>
    /// One tick of the Big/Small choice. Each call shows a random card from KartuSemua in slot 0,
    /// giving a flicker, and the tenth call settles the result. AcakKartuBigSmall counts the ticks
    /// and is shared with TimerHasilBigSmallExit.
    /// </summary>
    private void TimerHasilBigSmall()
    {
        AcakKartuBigSmall++;
        // random.Next(n) returns 0 to n - 1, so any entry of KartuSemua can be shown. An empty
        // KartuSemua makes Next return 0 and the index throw.
        TampilKartuAcak(KartuSemua[random.Next(KartuSemua.Length)]);

        // The test is for exactly 10, so the counter must start below 10. Resetting it to 0 below
        // keeps that true between rounds.
        if (AcakKartuBigSmall == 10)
        {
            // Code "2" from the Big button selects KartuSmall and code "3" from the Small button
            // selects KartuBig. Any other code leaves KartuDrawSmallBig as the previous round set
            // it.
            if (KartuAcakBigSmallDraw == "2")
            {
                KartuDrawSmallBig = KartuSmall;
            }
            else if (KartuAcakBigSmallDraw == "3")
            {
                KartuDrawSmallBig = KartuBig;
            }

            // Draws again until the card equals none of the seven hand codes, so the gamble card
            // never repeats a card in the hand. The loop has no limit: an empty pool throws on the
            // index, and a pool made only of hand cards never finishes.
            do
            {
                Acak = random.Next(KartuDrawSmallBig.Length);
                KartuAcak = KartuDrawSmallBig[Acak];
            } while (KartuAcak == lSatu || KartuAcak == lDua || KartuAcak == lTiga || KartuAcak == lEmpat || KartuAcak == lLima || KartuAcak == lEnam || KartuAcak == lTujuh);


            // The timer is cancelled before the final card is shown, so no later random flicker
            // overwrites it, and the counter is reset for the next round.
            CancelInvoke("TimerHasilBigSmall");
            AcakKartuBigSmall = 0;

            DataGlobal.instance.SoundBigSmall();

            // The final card replaces the last flicker in slot 0, and the label follows the draw
            // code rather than anything read from the card itself.
            TampilKartuAcak(KartuAcak);

            if (KartuAcakBigSmallDraw == "2")
            {
                HasilBigSmall.text = "SMALL";
            }
            else if (KartuAcakBigSmallDraw == "3")
            {
                HasilBigSmall.text = "BIG";
            }

            // Only Allnew mode shows HasilWin here; its text is not changed in this method.
            if (DataGlobal.instance.PilihanTipeGame == "Allnew")
            {
                HasilWin.gameObject.SetActive(true);
            }

            // The result stays in KartuAcak and KartuAcakBigSmallDraw when SetHasilBigSmallTie
            // runs and AkhirBigSmallCoroutine starts.
            SetHasilBigSmallTie();
            StartCoroutine(AkhirBigSmallCoroutine());
        }
    }

    #endregion

    #region Exit BigSmall
    /// <summary>
    /// Leaves the gamble with a random outcome. It sets bKlik to "1" and bMouse to "7", then offers
    /// the draw codes "1", "2" and "3" for TimerHasilBigSmallExit to pick from. The array is
    /// rebuilt on every call, so all three codes are available on each exit.
    /// </summary>
    public void ExitBigSmall()
    {
        bKlik = "1";
        bMouse = "7";

        TombolBigSmallOff();

        KartuBigSmallDraw = new string[3] { "1", "2", "3" };
        InvokeRepeating("TimerHasilBigSmallExit", 0f, 0.01f);
    }

    /// <summary>
    /// The exit counterpart of TimerHasilBigSmall, with the same ten-tick flicker and shared
    /// counter. On the tenth tick it picks the outcome at random rather than from a button, then
    /// restores the win label doubled by MulaiBigSmall. Finally it reports the hand through
    /// BigSmallAkhirCoroutine.
    /// </summary>
    private void TimerHasilBigSmallExit()
    {
        AcakKartuBigSmall++;
        TampilKartuAcak(KartuSemua[random.Next(KartuSemua.Length)]);

        if (AcakKartuBigSmall == 10)
        {
            // random.Next(3) makes "1", "2" and "3" equally likely, one in three each. Code "1" is
            // the only one that draws from KartuDraw.
            Acak = random.Next(KartuBigSmallDraw.Length);
            KartuAcakBigSmallDraw = KartuBigSmallDraw[Acak];

            if (KartuAcakBigSmallDraw == "1")
            {
                KartuDrawSmallBig = KartuDraw;
            }
            else if (KartuAcakBigSmallDraw == "2")
            {
                KartuDrawSmallBig = KartuSmall;
            }
            else if (KartuAcakBigSmallDraw == "3")
            {
                KartuDrawSmallBig = KartuBig;
            }

            // The same redraw loop as the Big/Small timer, with the same limits, now over
            // whichever of KartuDraw, KartuSmall or KartuBig was picked.
            do
            {
                Acak = random.Next(KartuDrawSmallBig.Length);
                KartuAcak = KartuDrawSmallBig[Acak];
            } while (KartuAcak == lSatu || KartuAcak == lDua || KartuAcak == lTiga || KartuAcak == lEmpat || KartuAcak == lLima || KartuAcak == lEnam || KartuAcak == lTujuh);


            CancelInvoke("TimerHasilBigSmallExit");
            AcakKartuBigSmall = 0;

            DataGlobal.instance.SoundBigSmall();

            TampilKartuAcak(KartuAcak);

            // Here the label comes from the randomly picked code, so "TIE" can appear only on this
            // exit path.
            if (KartuAcakBigSmallDraw == "1")
            {
                HasilBigSmall.text = "TIE";
            }
            else if (KartuAcakBigSmallDraw == "2")
            {
                HasilBigSmall.text = "SMALL";
            }
            else if (KartuAcakBigSmallDraw == "3")
            {
                HasilBigSmall.text = "BIG";
            }

            // Halves the label of the current bType with integer division, reversing the doubling
            // from MulaiBigSmall: "300" becomes "150". An odd value loses its remainder, so "351"
            // becomes "175". A bType outside "1" to "6" halves nothing.
            if (bType == "6")
            {
                int angkanilaiHandBigSmall = int.Parse(NilaiFullHouse.text);

                angkanilaiHandBigSmall = angkanilaiHandBigSmall / 2;
                NilaiFullHouse.text = angkanilaiHandBigSmall.ToString();
            }
            else if (bType == "5")
            {
                int angkanilaiHandBigSmall = int.Parse(NilaiFlush.text);

                angkanilaiHandBigSmall = angkanilaiHandBigSmall / 2;
                NilaiFlush.text = angkanilaiHandBigSmall.ToString();
            }
            else if (bType == "4")
            {
                int angkanilaiHandBigSmall = int.Parse(NilaiStraight.text);

                angkanilaiHandBigSmall = angkanilaiHandBigSmall / 2;
                NilaiStraight.text = angkanilaiHandBigSmall.ToString();
            }
            else if (bType == "3")
            {
                int angkanilaiHandBigSmall = int.Parse(NilaiAKingOf3.text);

                angkanilaiHandBigSmall = angkanilaiHandBigSmall / 2;
                NilaiAKingOf3.text = angkanilaiHandBigSmall.ToString();
            }
            else if (bType == "2")
            {
                int angkanilaiHandBigSmall = int.Parse(NilaiPair2.text);

                angkanilaiHandBigSmall = angkanilaiHandBigSmall / 2;
                NilaiPair2.text = angkanilaiHandBigSmall.ToString();
            }
            else if (bType == "1")
            {
                int angkanilaiHandBigSmall = int.Parse(NilaiAcePair.text);

                angkanilaiHandBigSmall = angkanilaiHandBigSmall / 2;
                NilaiAcePair.text = angkanilaiHandBigSmall.ToString();
            }

            if (DataGlobal.instance.PilihanTipeGame == "Allnew")
            {
                // NilaiBet rereads the bet fields, so a bet changed since MulaiBigSmall gives a
                // different total here.
                NilaiBet();
                int bettotal = bet01 + bet02 + bet03 + bet04;

                // The formula drops the "x 2" of MulaiBigSmall, so bettotal 35 with bType "6"
                // gives "7 x 35 = ". HasilWin takes the text of the already halved label.
                if (bType == "6")
                {
                    HasilFullHouse = "7" + " x " + Convert.ToString(bettotal) + " = ";
                    HasilWin.text = NilaiFullHouse.text;
                }
                else if (bType == "5")
                {
                    HasilFlush = "5" + " x " + Convert.ToString(bettotal) + " = ";
                    HasilWin.text = NilaiFlush.text;
                }
                else if (bType == "4")
                {
                    HasilStraight = "3" + " x " + Convert.ToString(bettotal) + " = ";
                    HasilWin.text = NilaiStraight.text;
                }
                else if (bType == "3")
                {
                    HasilAKingOf3 = "2" + " x " + Convert.ToString(bettotal) + " = ";
                    HasilWin.text = NilaiAKingOf3.text;
                }
                else if (bType == "2")
                {
                    HasilPair2 = "1" + " x " + Convert.ToString(bettotal) + " = ";
                    HasilWin.text = NilaiPair2.text;
                }
                else if (bType == "1")
                {
                    HasilAcePair = "1" + " x " + Convert.ToString(bettotal) + " = ";
                    HasilWin.text = NilaiAcePair.text;
                }

                // HasilWin is shown only after its text is set, and only in Allnew mode.
                HasilWin.gameObject.SetActive(true);
            }

            // The Big/Small path starts AkhirBigSmallCoroutine, while this exit path starts
            // BigSmallAkhirCoroutine, which posts the hand and then schedules BigSmallExit.
            SetHasilBigSmallTie();
            StartCoroutine(BigSmallAkhirCoroutine());
        }
    }
    #endregion

    /// <summary>
    /// Sends the seven hand codes and the table number as a form post to the
    /// DataStatic.AkhirBigSmall address, each value passed through AESEncrypt.Encrypt. It then
    /// waits for the reply before scheduling BigSmallExit one second later.
    /// </summary>
    private IEnumerator BigSmallAkhirCoroutine()
    {
        WWWForm form = new WWWForm();
        // Field names l1 to l7 follow the hand order lSatu to lTujuh.
        form.AddField("l1", AESEncrypt.Encrypt(lSatu));
        form.AddField("l2", AESEncrypt.Encrypt(lDua));
        form.AddField("l3", AESEncrypt.Encrypt(lTiga));
        form.AddField("l4", AESEncrypt.Encrypt(lEmpat));
        form.AddField("l5", AESEncrypt.Encrypt(lLima));
        form.AddField("l6", AESEncrypt.Encrypt(lEnam));
        form.AddField("l7", AESEncrypt.Encrypt(lTujuh));

        // Meja.text is parsed and turned back into a string, so "07" is sent as "7". Non-numeric
        // text throws FormatException and ends the coroutine before the request, and BigSmallExit
        // is then never scheduled.
        form.AddField("meja", AESEncrypt.Encrypt(Convert.ToString(int.Parse(Meja.text))));

        using UnityWebRequest www = UnityWebRequest.Post(DataStatic.AkhirBigSmall, form);
        // The coroutine resumes only when the request completes or fails. The using declaration
        // disposes the request when the coroutine ends.
        yield return www.SendWebRequest();
        // BigSmallExit is scheduled whatever the reply; any reply but exactly "Success", or a
        // failed request, first says the connection failed.
        if (www.downloadHandler.text == "Success")
        {
            // BigSmallExit runs one second after the reply arrives.
            Invoke("BigSmallExit", 1f);
        }
        else
        {
            // The warning goes through the shared PeringatanPlay instance. Nothing set by the exit
            // timer is undone here.
            PeringatanPlay.instance.PopupText("KONEKSI GAGAL\nTIDAK BISA TERKONEKSI DENGAN SERVER\nPERIKSA KONEKSI INTERNET ANDA");
            Invoke("BigSmallExit", 1f);
        }
        // The final yield waits one more frame before the coroutine ends and the request is
        // disposed.
        yield return null;
    }

}
