/*
 * Counts a won payout out one unit per tick. TimerNilai re-schedules itself with Invoke, and each
 * call moves one unit from a hand's value label, and from its bonus labels, into HasilWin in
 * Allnew mode or into AngkaCredit in Original mode. All counting state lives in UI label text and
 * string fields that are re-parsed on every tick, so the labels themselves are the counters.
 * lbKodeJP chooses between a jackpot phase keyed by lbType and a normal phase keyed by bType.
 * bMouse records progress: "8" while a jackpot counts, "5" while a normal payout counts, and "6"
 * once an Allnew payout finishes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class MenuPanel : MonoBehaviour
{
    /// <summary>
    /// One tick of the count-up. A call either moves a single unit and schedules the next call, or,
    /// when the current value label is already 0, stops that hand's flashing timer and finishes.
    /// Nothing is scheduled in three cases: a bType or lbType outside the handled values, or a
    /// bMouse of "7" when the value reaches zero. The chain then simply ends. Every read goes
    /// through int.Parse, so empty or non-numeric label text throws FormatException and stops the
    /// count at that tick.
    /// </summary>
    private void TimerNilai()
    {
        // Credit is re-read from its own label on each tick because the Original branches write
        // NilaiCredit + 1 back into it. With 100 shown, one tick writes 101, the next tick reads
        // 101 and writes 102. Allnew leaves NilaiCredit as it was, since its branches add to
        // HasilWin instead.
        if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            NilaiCredit = int.Parse(AngkaCredit.text);
        }
		// Parsed into the Kali field on every tick before any branch runs, so a non-numeric lbKali
		// stops the count before anything is credited.
		Kali = int.Parse(lbKali);
		// "B" selects the normal payout phase, keyed by bType. Any other code runs the jackpot
		// phase further down, keyed by lbType.
		if(lbKodeJP == "B")
        {			
			// Royal flush payout. Up to three counters drain here one unit per tick:
			// NilaiBonusRoyalFlush, NilaiBonus and NilaiRoyalFlush. Which of them take part, and
			// in what order, depends on the room and on the bets.
			if(int.Parse(bType) == 10)
			{				
				// These are snapshots taken at the start of the tick. Every write below uses them
				// plus or minus one, so a tick moves exactly one unit from one counter to the win
				// or credit label.
				int bonus = int.Parse(NilaiBonus.text);
				int bonusKartu = int.Parse(NilaiBonusRoyalFlush.text);
				int nilaiKartu = int.Parse(NilaiRoyalFlush.text);
				int menang = int.Parse(HasilWin.text);
				int bBet = int.Parse(bPlay);
				string room = Room.text;
				// Runs before the bet01 to bet04 comparison further down in this branch.
				NilaiBet();
				// In the 10c and 20c rooms the bet check and the shared NilaiBonus counter are
				// skipped; only the hand's bonus label and its value take part.
				if (room == "10c" || room == "20c")
				{
					// A zero value means this hand is fully paid. Finishing is skipped while
					// bMouse is "7", and in that case no further tick is scheduled either.
					if (nilaiKartu == 0)
					{						
						if (bMouse != "7")
						{
							// The bonus label is put back to its starting amount when the count
							// finishes. Both modes reach this line because it sits before the mode
							// check.
							NilaiBonusRoyalFlush.text = "400";
							if (DataGlobal.instance.PilihanTipeGame == "Allnew")
							{
								// eStatus decides which of the two flashing timers to stop and
								// which result sprite to show.
								if(eStatus == "RFM" || eStatus == "RF4K")
								{
									CancelInvoke("TimerRoyalFlushM");
									BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[28];
								}
								else
								{
									CancelInvoke("TimerRoyalFlush");
									BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[24];
								}
								// Shows the result prefix followed by the remaining value, now 0,
								// dimmed to gray to mark the count as done.
								HasilPerhitungan.text = HasilRoyalFlush + NilaiRoyalFlush.text;
								HasilPerhitungan.color = Color.gray;
								// "6" marks an Allnew payout that has finished counting.
								bMouse = "6";
								// Each InvokeRepeating call adds another schedule. The IsInvoking
								// check keeps a single TimerTakeCoinWin running at 0.25 s
								// intervals even though many ticks reach this point.
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								DataGlobal.instance.StopSound();
								return;
							}
							else if (DataGlobal.instance.PilihanTipeGame == "Original")
							{
								// Original mode stops only TimerRoyalFlush, whatever eStatus
								// holds. It then enables the coin-minus button and hands over to
								// lanjutMasukHistori instead of starting TimerTakeCoinWin.
								CancelInvoke("TimerRoyalFlush");
								TombolCoinMinus.interactable = true;
								lanjutMasukHistori();
								return;
							}
						}
					}
					else if (bonusKartu == 0)
					{
						// The bonus label is already empty, so the hand value drains now. Example:
						// a bonus label of 3 and a value of 5 give three ticks on the bonus label
						// first, then five ticks here, for eight units credited in all.
						NilaiRoyalFlush.text = Convert.ToString(nilaiKartu - 1);
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							HasilPerhitungan.text = HasilRoyalFlush + NilaiRoyalFlush.text;
							// In Allnew both the calculation text and HasilWin follow each tick,
							// so the player sees the value fall while the win rises by the same
							// amount.
							HasilWin.text = Convert.ToString(menang + 1);
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
						}						
						// "5" marks a normal payout in progress.
						bMouse = "5";
						if (!IsInvoking("TimerTakeCoinWin"))
						{
							InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
						}			
						TombolBetCollect.interactable = true;
						// The per-tick delay depends on the room. No other room reaches this
						// point, because the surrounding branch only admits 10c and 20c.
						if(room == "10c")
						{
							Invoke("TimerNilai", 0.014703f);
						}
						else if(room == "20c")
						{
							Invoke("TimerNilai", 0.005881f);
						}
					}
					else
					{
						// The bonus label drains first. While it is above 0 the hand value is left
						// alone, and each tick credits one unit taken from the bonus.
						NilaiBonusRoyalFlush.text = Convert.ToString(bonusKartu - 1);
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							HasilWin.text = Convert.ToString(menang + 1);
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
						}
						// Bonus ticks use a fixed 0.02 s delay. They do not start TimerTakeCoinWin
						// or enable TombolBetCollect; the value ticks that follow do.
						Invoke("TimerNilai", 0.02f);						
						return;
					}
				}
				else
				{
					// Other rooms use the same finishing step as the 10c and 20c rooms once the
					// value reaches 0.
					if (nilaiKartu == 0)
					{						
						if (bMouse != "7")
						{
							NilaiBonusRoyalFlush.text = "400";
							if (DataGlobal.instance.PilihanTipeGame == "Allnew")
							{
								if(eStatus == "RFM" || eStatus == "RF4K")
								{
									CancelInvoke("TimerRoyalFlushM");
									BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[28];
								}
								else
								{
									CancelInvoke("TimerRoyalFlush");
									BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[24];
								}
								HasilPerhitungan.text = HasilRoyalFlush + NilaiRoyalFlush.text;
								HasilPerhitungan.color = Color.gray;
								bMouse = "6";
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								DataGlobal.instance.StopSound();
								return;
							}
							else if (DataGlobal.instance.PilihanTipeGame == "Original")
							{
								CancelInvoke("TimerRoyalFlush");
								TombolCoinMinus.interactable = true;
								lanjutMasukHistori();
								return;
							}
						}
					}
					else
					{
						// Only when all four bets equal the bPlay amount does the shared
						// NilaiBonus counter take part in this hand's payout.
						if (bet01 == bBet && bet02 == bBet && bet03 == bBet && bet04 == bBet)
						{
							// The checks run in this order. If NilaiBonus is 0, the value drains.
							// Otherwise, if the bonus label is empty, NilaiBonus drains. Otherwise
							// the bonus label drains. Starting from bonus label 2, NilaiBonus 3
							// and value 4, the ticks go 2, then 3, then 4. If NilaiBonus is
							// already 0 at the start, this first case is taken whatever the bonus
							// label holds.
							if (bonus == 0)
							{
								if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									// Once NilaiBonus is spent its display is hidden; Original
									// mode also hides the background behind it.
									BackgroundNilaiBonus.gameObject.SetActive(false);
								}
								NilaiBonus.gameObject.SetActive(false);
								NilaiRoyalFlush.text = Convert.ToString(nilaiKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilPerhitungan.text = HasilRoyalFlush + NilaiRoyalFlush.text;
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								bMouse = "5";
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								// Value delay for this hand outside the 10c and 20c rooms. For
								// example, a value of 100 takes at least 100 times this delay to
								// count out.
								Invoke("TimerNilai", 0.0006125f);								
							}
							else if (bonusKartu == 0)
							{
								if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									// While NilaiBonus drains, its display, and in Original mode
									// its background, is made visible on each tick.
									BackgroundNilaiBonus.gameObject.SetActive(true);
								}
								NilaiBonus.gameObject.SetActive(true);
								NilaiBonus.text = Convert.ToString(bonus - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									// Allnew clears the calculation text while NilaiBonus counts,
									// because the hand value is not changing during these ticks.
									HasilPerhitungan.text = "";
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								Invoke("TimerNilai", 0.02f);
							}
							else
							{
								// The hand's own bonus label drains before NilaiBonus and before
								// the value.
								NilaiBonusRoyalFlush.text = Convert.ToString(bonusKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								Invoke("TimerNilai", 0.02f);
							}
						}
						else
						{
							// When the bets are not all equal, NilaiBonus is ignored. The bonus
							// label drains first, then the value, with no room-specific delay.
							if (bonusKartu == 0)
							{
								NilaiRoyalFlush.text = Convert.ToString(nilaiKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilPerhitungan.text = HasilRoyalFlush + NilaiRoyalFlush.text;
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								bMouse = "5";
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								Invoke("TimerNilai", 0.0006125f);
							}
							else
							{
								// Each bonus-label tick only adds to the win or the credit; the
								// calculation text keeps showing the untouched value.
								NilaiBonusRoyalFlush.text = Convert.ToString(bonusKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								Invoke("TimerNilai", 0.02f);
							}
						}
					}
				}
			}
			else if(int.Parse(bType) == 9)
			{
				int bonus = int.Parse(NilaiBonus.text);
				int bonusKartu = int.Parse(NilaiBonus5ofAKing.text);
				int nilaiKartu = int.Parse(NilaiAKingOf5.text);
				int menang = int.Parse(HasilWin.text);
				int bBet = int.Parse(bPlay);
				string room = Room.text;
				NilaiBet();
				// Same room split as the royal flush: 10c and 20c use only the bonus label and the
				// value.
				if (room == "10c" || room == "20c")
				{
					if (nilaiKartu == 0)
					{
						if (bMouse != "7")
						{
							// Reset amount for this hand's bonus label when the count finishes.
							NilaiBonus5ofAKing.text = "200";
							if (DataGlobal.instance.PilihanTipeGame == "Allnew")
							{
								// Here only "5K4K" selects the M timer and its sprite.
								if(eStatus == "5K4K")
								{
									CancelInvoke("TimerLimaofAkindM");
									BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[16];
								}
								else
								{
									CancelInvoke("TimerLimaofAkind");
									BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[12];
								}
								HasilPerhitungan.text = HasilAKingOf5 + NilaiAKingOf5.text;
								HasilPerhitungan.color = Color.gray;
								bMouse = "6";
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								DataGlobal.instance.StopSound();
								return;
							}
							else if (DataGlobal.instance.PilihanTipeGame == "Original")
							{
								// Original mode stops the plain five-of-a-kind timer only and
								// moves on to the history step.
								CancelInvoke("TimerLimaofAkind");
								TombolCoinMinus.interactable = true;
								lanjutMasukHistori();
								return;
							}
						}
					}
					else if (bonusKartu == 0)
					{
						NilaiAKingOf5.text = Convert.ToString(nilaiKartu - 1);
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							HasilPerhitungan.text = HasilAKingOf5 + NilaiAKingOf5.text;
							HasilWin.text = Convert.ToString(menang + 1);
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
						}
						bMouse = "5";
						if (!IsInvoking("TimerTakeCoinWin"))
						{
							InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
						}
						TombolBetCollect.interactable = true;
						// The 10c and 20c delays for this hand differ from the royal flush ones,
						// so the same value counts out at a different speed per hand.
						if(room == "10c")
						{
							Invoke("TimerNilai", 0.026294f);
						}
						else if(room == "20c")
						{
							Invoke("TimerNilai", 0.010517f);
						}						
					}
					else
					{
						// The bonus label drains one unit per tick at 0.02 s before the value is
						// touched.
						NilaiBonus5ofAKing.text = Convert.ToString(bonusKartu - 1);
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							HasilWin.text = Convert.ToString(menang + 1);
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
						}
						Invoke("TimerNilai", 0.02f);
					}
				}
				else
				{
					// Other rooms finish the same way once NilaiAKingOf5 reaches 0.
					if (nilaiKartu == 0)
					{
						if (bMouse != "7")
						{
							NilaiBonus5ofAKing.text = "200";
							if (DataGlobal.instance.PilihanTipeGame == "Allnew")
							{
								if(eStatus == "5K4K")
								{
									CancelInvoke("TimerLimaofAkindM");
									BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[16];
								}
								else
								{
									CancelInvoke("TimerLimaofAkind");
									BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[12];
								}
								HasilPerhitungan.text = HasilAKingOf5 + NilaiAKingOf5.text;
								HasilPerhitungan.color = Color.gray;
								bMouse = "6";
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								DataGlobal.instance.StopSound();
								return;
							}
							else if (DataGlobal.instance.PilihanTipeGame == "Original")
							{
								CancelInvoke("TimerLimaofAkind");
								TombolCoinMinus.interactable = true;
								lanjutMasukHistori();
								return;
							}
						}
					}
					else
					{
						// Equal bets bring in NilaiBonus, with the same three-counter order as the
						// royal flush: bonus label, then NilaiBonus, then value.
						if (bet01 == bBet && bet02 == bBet && bet03 == bBet && bet04 == bBet)
						{
							if (bonus == 0)
							{
								if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									BackgroundNilaiBonus.gameObject.SetActive(false);
								}
								NilaiBonus.gameObject.SetActive(false);
								NilaiAKingOf5.text = Convert.ToString(nilaiKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilPerhitungan.text = HasilAKingOf5 + NilaiAKingOf5.text;
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								bMouse = "5";
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								// Value delay for five of a kind outside the 10c and 20c rooms.
								Invoke("TimerNilai", 0.0028f);
							}
							else if (bonusKartu == 0)
							{
								if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									BackgroundNilaiBonus.gameObject.SetActive(true);
								}
								NilaiBonus.gameObject.SetActive(true);
								// NilaiBonus loses one unit per tick once this hand's bonus label
								// is empty.
								NilaiBonus.text = Convert.ToString(bonus - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilPerhitungan.text = "";
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								Invoke("TimerNilai", 0.02f);
							}
							else
							{
								NilaiBonus5ofAKing.text = Convert.ToString(bonusKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								Invoke("TimerNilai", 0.02f);
							}
						}
						else
						{
							// Unequal bets: the bonus label drains, then the value, with
							// NilaiBonus untouched.
							if (bonusKartu == 0)
							{
								NilaiAKingOf5.text = Convert.ToString(nilaiKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilPerhitungan.text = HasilAKingOf5 + NilaiAKingOf5.text;
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								bMouse = "5";
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								Invoke("TimerNilai", 0.0028f);
							}
							else
							{
								NilaiBonus5ofAKing.text = Convert.ToString(bonusKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								Invoke("TimerNilai", 0.02f);
							}
						}
					}
				}
			}
			else if(int.Parse(bType) == 8)
			{
				int bonus = int.Parse(NilaiBonus.text);
				int bonusKartu = int.Parse(NilaiBonusStraightFlush.text);
				int nilaiKartu = int.Parse(NilaiStraightFlush.text);
				int menang = int.Parse(HasilWin.text);
				int bBet = int.Parse(bPlay);
				string room = Room.text;
				NilaiBet();
				if (room == "10c" || room == "20c")
				{
					if (nilaiKartu == 0)
					{
						if (bMouse != "7")
						{
							// Reset amount for the straight flush bonus label.
							NilaiBonusStraightFlush.text = "100";
							if (DataGlobal.instance.PilihanTipeGame == "Allnew")
							{
								if(eStatus == "STRM" || eStatus == "STR4K")
								{
									CancelInvoke("TimerSTRFlushM");
									BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[36];
								}
								else
								{
									CancelInvoke("TimerSTRFlush");
									BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[32];
								}
								HasilPerhitungan.text = HasilStraightFlush + NilaiStraightFlush.text;
								HasilPerhitungan.color = Color.gray;
								bMouse = "6";
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								DataGlobal.instance.StopSound();
								return;
							}
							else if (DataGlobal.instance.PilihanTipeGame == "Original")
							{
								// Original mode stops only TimerSTRFlush before the history step.
								CancelInvoke("TimerSTRFlush");
								TombolCoinMinus.interactable = true;
								lanjutMasukHistori();
								return;
							}
						}
					}
					else if (bonusKartu == 0)
					{
						NilaiStraightFlush.text = Convert.ToString(nilaiKartu - 1);
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							HasilPerhitungan.text = HasilStraightFlush + NilaiStraightFlush.text;
							HasilWin.text = Convert.ToString(menang + 1);
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
						}
						bMouse = "5";
						if (!IsInvoking("TimerTakeCoinWin"))
						{
							InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
						}
						TombolBetCollect.interactable = true;
						// Per-room value delays for the straight flush in the 10c and 20c rooms.
						if(room == "10c")
						{
							Invoke("TimerNilai", 0.036914f);
						}
						else if(room == "20c")
						{
							Invoke("TimerNilai", 0.014765f);
						}
					}
					else
					{
						// The bonus label drains first at a fixed 0.02 s per tick.
						NilaiBonusStraightFlush.text = Convert.ToString(bonusKartu - 1);
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							HasilWin.text = Convert.ToString(menang + 1);
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
						}
						Invoke("TimerNilai", 0.02f);
					}
				}
				else
				{
					// Other rooms: the finishing step restores the bonus label to 100.
					if (nilaiKartu == 0)
					{
						if (bMouse != "7")
						{
							NilaiBonusStraightFlush.text = "100";
							if (DataGlobal.instance.PilihanTipeGame == "Allnew")
							{
								if(eStatus == "STRM" || eStatus == "STR4K")
								{
									CancelInvoke("TimerSTRFlushM");
									BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[36];
								}
								else
								{
									CancelInvoke("TimerSTRFlush");
									BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[32];
								}
								HasilPerhitungan.text = HasilStraightFlush + NilaiStraightFlush.text;
								HasilPerhitungan.color = Color.gray;
								bMouse = "6";
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								DataGlobal.instance.StopSound();
								return;
							}
							else if (DataGlobal.instance.PilihanTipeGame == "Original")
							{
								CancelInvoke("TimerSTRFlush");
								TombolCoinMinus.interactable = true;
								lanjutMasukHistori();
								return;
							}
						}
					}
					else
					{
						// Equal bets add NilaiBonus between the bonus label and the value.
						if (bet01 == bBet && bet02 == bBet && bet03 == bBet && bet04 == bBet)
						{
							if (bonus == 0)
							{
								if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									BackgroundNilaiBonus.gameObject.SetActive(false);
								}
								NilaiBonus.gameObject.SetActive(false);
								NilaiStraightFlush.text = Convert.ToString(nilaiKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilPerhitungan.text = HasilStraightFlush + NilaiStraightFlush.text;
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								bMouse = "5";
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								// Value delay for the straight flush outside the 10c and 20c
								// rooms.
								Invoke("TimerNilai", 0.0047f);
							}
							else if (bonusKartu == 0)
							{
								if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									BackgroundNilaiBonus.gameObject.SetActive(true);
								}
								NilaiBonus.gameObject.SetActive(true);
								// NilaiBonus ticks also run at 0.02 s and keep the calculation
								// text blank in Allnew.
								NilaiBonus.text = Convert.ToString(bonus - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilPerhitungan.text = "";
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								Invoke("TimerNilai", 0.02f);
							}
							else
							{
								NilaiBonusStraightFlush.text = Convert.ToString(bonusKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								Invoke("TimerNilai", 0.02f);
							}
						}
						else
						{
							// Unequal bets skip NilaiBonus entirely for this hand.
							if (bonusKartu == 0)
							{
								NilaiStraightFlush.text = Convert.ToString(nilaiKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilPerhitungan.text = HasilStraightFlush + NilaiStraightFlush.text;
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								bMouse = "5";
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								Invoke("TimerNilai", 0.0047f);
							}
							else
							{
								NilaiBonusStraightFlush.text = Convert.ToString(bonusKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								Invoke("TimerNilai", 0.02f);
							}
						}
					}
				}
			}
			else if(int.Parse(bType) == 7)	
			{
				int bonus = int.Parse(NilaiBonus.text);
				int bonusKartu = int.Parse(NilaiBonus4ofAKing.text);
				int nilaiKartu = int.Parse(NilaiAKingOf4.text);
				int menang = int.Parse(HasilWin.text);
				int bBet = int.Parse(bPlay);
				string room = Room.text;
				NilaiBet();
				if (room == "10c" || room == "20c")
				{
					if (nilaiKartu == 0)
					{
						if (bMouse != "7")
						{
							// Reset amount for the four-of-a-kind bonus label.
							NilaiBonus4ofAKing.text = "50";
							if (DataGlobal.instance.PilihanTipeGame == "Allnew")
							{
								if(eStatus == "4K4K" || eStatus == "4KM")
								{
									CancelInvoke("TimerEmpatofAkindM");
									BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[10];
								}
								else
								{
									CancelInvoke("TimerEmpatofAkind");
									BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[6];
								}
								HasilPerhitungan.text = HasilAKingOf4 + NilaiAKingOf4.text;
								HasilPerhitungan.color = Color.gray;
								bMouse = "6";
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								DataGlobal.instance.StopSound();
								return;
							}
							else if (DataGlobal.instance.PilihanTipeGame == "Original")
							{
								// Original mode stops only TimerEmpatofAkind and hands over to the
								// history step.
								CancelInvoke("TimerEmpatofAkind");
								TombolCoinMinus.interactable = true;
								lanjutMasukHistori();
								return;
							}
						}
					}
					else if (bonusKartu == 0)
					{
						NilaiAKingOf4.text = Convert.ToString(nilaiKartu - 1);
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							HasilPerhitungan.text = HasilAKingOf4 + NilaiAKingOf4.text;
							HasilWin.text = Convert.ToString(menang + 1);
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
						}
						bMouse = "5";
						if (!IsInvoking("TimerTakeCoinWin"))
						{
							InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
						}
						TombolBetCollect.interactable = true;
						// Four of a kind has the longest per-tick delays in the 10c and 20c rooms
						// of the four high hands.
						if(room == "10c")
						{
							Invoke("TimerNilai", 0.087581f);
						}
						else if(room == "20c")
						{
							Invoke("TimerNilai", 0.035032f);
						}
					}
					else
					{
						// The bonus label drains first at 0.02 s per tick.
						NilaiBonus4ofAKing.text = Convert.ToString(bonusKartu - 1);
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							HasilWin.text = Convert.ToString(menang + 1);
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
						}
						Invoke("TimerNilai", 0.02f);
					}
				}
				else
				{
					// Other rooms: once NilaiAKingOf4 is 0, the finishing step restores the bonus
					// label to 50.
					if (nilaiKartu == 0)
					{
						if (bMouse != "7")
						{
							NilaiBonus4ofAKing.text = "50";
							if (DataGlobal.instance.PilihanTipeGame == "Allnew")
							{
								if(eStatus == "4K4K" || eStatus == "4KM")
								{
									CancelInvoke("TimerEmpatofAkindM");
									BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[10];
								}
								else
								{
									CancelInvoke("TimerEmpatofAkind");
									BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[6];
								}
								HasilPerhitungan.text = HasilAKingOf4 + NilaiAKingOf4.text;
								HasilPerhitungan.color = Color.gray;
								bMouse = "6";
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								DataGlobal.instance.StopSound();
								return;
							}
							else if (DataGlobal.instance.PilihanTipeGame == "Original")
							{
								CancelInvoke("TimerEmpatofAkind");
								TombolCoinMinus.interactable = true;
								lanjutMasukHistori();
								return;
							}
						}
					}
					else
					{
						// Equal bets: bonus label, then NilaiBonus, then value, as in the hands
						// above.
						if (bet01 == bBet && bet02 == bBet && bet03 == bBet && bet04 == bBet)
						{
							if (bonus == 0)
							{
								if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									BackgroundNilaiBonus.gameObject.SetActive(false);
								}
								NilaiBonus.gameObject.SetActive(false);
								NilaiAKingOf4.text = Convert.ToString(nilaiKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilPerhitungan.text = HasilAKingOf4 + NilaiAKingOf4.text;
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								bMouse = "5";
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								// Value delay for four of a kind outside the 10c and 20c rooms.
								Invoke("TimerNilai", 0.016f);
							}
							else if (bonusKartu == 0)
							{
								if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									BackgroundNilaiBonus.gameObject.SetActive(true);
								}
								NilaiBonus.gameObject.SetActive(true);
								// NilaiBonus drains once this hand's bonus label is empty.
								NilaiBonus.text = Convert.ToString(bonus - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilPerhitungan.text = "";
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								Invoke("TimerNilai", 0.02f);
							}
							else
							{
								NilaiBonus4ofAKing.text = Convert.ToString(bonusKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								Invoke("TimerNilai", 0.02f);
							}
						}
						else
						{
							// Unequal bets: bonus label, then value; NilaiBonus is not touched.
							if (bonusKartu == 0)
							{
								NilaiAKingOf4.text = Convert.ToString(nilaiKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilPerhitungan.text = HasilAKingOf4 + NilaiAKingOf4.text;
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								bMouse = "5";
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								Invoke("TimerNilai", 0.016f);
							}
							else
							{
								NilaiBonus4ofAKing.text = Convert.ToString(bonusKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								Invoke("TimerNilai", 0.02f);
							}
						}
					}
				}
			}
			else if(int.Parse(bType) == 6)
			{
				int bonusKartu = int.Parse(NilaiBonusFullHouse.text);
				int nilaiKartu = int.Parse(NilaiFullHouse.text);
				int menang = int.Parse(HasilWin.text);
				// Only the value decides when the full house finishes. The bonus label is neither
				// checked nor reset at the end.
				if (nilaiKartu == 0)
				{
					if (bMouse != "7")
					{
						// The timer is stopped before the mode check, so both modes stop it.
						CancelInvoke("TimerFullHouse");
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[18];
							HasilPerhitungan.text = HasilFullHouse + NilaiFullHouse.text;
							HasilPerhitungan.color = Color.gray;			
							bMouse = "6";
							if (!IsInvoking("TimerTakeCoinWin"))
							{
								InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
							}
							TombolBetCollect.interactable = true;
							DataGlobal.instance.StopSound();
							return;
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							TombolCoinMinus.interactable = true;
							lanjutMasukHistori();
							return;
						}
					}
				}
				else
				{
					// With Colok3 and TutupColok3 both empty, only Colok1 and Colok2 are compared.
					// If either is non-empty, Colok3 joins the match below.
					if (Colok3 == "" && TutupColok3 == "")
					{
						// A "10" in AngkaFull is compared as "0", so a Colok value must hold "0"
						// to match a ten.
						string colok = AngkaFull.text;
						if(colok == "10")
						{
							colok = "0";
						}
						// On a match the bonus label drains first, then the value.
						if (colok == Colok1 || colok == Colok2)
						{
							if (bonusKartu == 0)
							{
								NilaiFullHouse.text = Convert.ToString(nilaiKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilPerhitungan.text = HasilFullHouse + NilaiFullHouse.text;
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								bMouse = "5";
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								Invoke("TimerNilai", 0.02f);
							}
							else
							{
								// Bonus-label ticks for a matched full house add to the win or
								// credit without changing the calculation text.
								NilaiBonusFullHouse.text = Convert.ToString(bonusKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								Invoke("TimerNilai", 0.02f);
							}
						}
						else
						{
							// With no match the value drains directly and the bonus label is never
							// credited. This path does not start TimerTakeCoinWin itself.
							NilaiFullHouse.text = Convert.ToString(nilaiKartu - 1);
							if (DataGlobal.instance.PilihanTipeGame == "Allnew")
							{
								HasilPerhitungan.text = HasilFullHouse + NilaiFullHouse.text;
								HasilWin.text = Convert.ToString(menang + 1);
							}
							else if (DataGlobal.instance.PilihanTipeGame == "Original")
							{
								AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
							}
							bMouse = "5";
							TombolBetCollect.interactable = true;
							Invoke("TimerNilai", 0.02f);
						}
					}
					else
					{
						// Same "10" to "0" mapping as above, now compared against three Colok
						// values.
						string colok = AngkaFull.text;
						if(colok == "10")
						{
							colok = "0";
						}
						// A match on any of Colok1, Colok2 or Colok3 lets the bonus label count
						// before the value.
						if (colok == Colok1 || colok == Colok2 || colok == Colok3)
						{
							if (bonusKartu == 0)
							{
								NilaiFullHouse.text = Convert.ToString(nilaiKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilPerhitungan.text = HasilFullHouse + NilaiFullHouse.text;
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								bMouse = "5";
								if (!IsInvoking("TimerTakeCoinWin"))
								{
									InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
								}
								TombolBetCollect.interactable = true;
								Invoke("TimerNilai", 0.02f);
							}
							else
							{
								NilaiBonusFullHouse.text = Convert.ToString(bonusKartu - 1);
								if (DataGlobal.instance.PilihanTipeGame == "Allnew")
								{
									HasilWin.text = Convert.ToString(menang + 1);
								}
								else if (DataGlobal.instance.PilihanTipeGame == "Original")
								{
									AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
								}
								Invoke("TimerNilai", 0.02f);
							}
						}
						else
						{
							// No match among the three: the value drains on its own and
							// TimerTakeCoinWin is left as it is.
							NilaiFullHouse.text = Convert.ToString(nilaiKartu - 1);
							if (DataGlobal.instance.PilihanTipeGame == "Allnew")
							{
								HasilPerhitungan.text = HasilFullHouse + NilaiFullHouse.text;
								HasilWin.text = Convert.ToString(menang + 1);
							}
							else if (DataGlobal.instance.PilihanTipeGame == "Original")
							{
								AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
							}
							bMouse = "5";							
							TombolBetCollect.interactable = true;
							Invoke("TimerNilai", 0.02f);
						}
					}
				}
			}
			else if(int.Parse(bType) == 5)
			{
				int nilaiKartu = int.Parse(NilaiFlush.text);
				int menang = int.Parse(HasilWin.text);
				if (nilaiKartu == 0)
				{
					if (bMouse != "7")
					{
						// Stopped for both modes before the mode check, like the full house.
						CancelInvoke("TimerFlush");
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[20];
							HasilPerhitungan.text = HasilFlush + NilaiFlush.text;
							HasilPerhitungan.color = Color.gray;
							bMouse = "6";
							if (!IsInvoking("TimerTakeCoinWin"))
							{
								InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
							}
							TombolBetCollect.interactable = true;
							DataGlobal.instance.StopSound();
							return;
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							TombolCoinMinus.interactable = true;
							lanjutMasukHistori();
							return;
						}
					}
				}
				else
				{
					NilaiFlush.text = Convert.ToString(nilaiKartu - 1);
					if (DataGlobal.instance.PilihanTipeGame == "Allnew")
					{
						HasilPerhitungan.text = HasilFlush + NilaiFlush.text;
						HasilWin.text = Convert.ToString(menang + 1);
					}
					else if (DataGlobal.instance.PilihanTipeGame == "Original")
					{
						AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
					}
					// These ticks do not start TimerTakeCoinWin; in this branch only the Allnew
					// finishing step starts it.
					bMouse = "5";
					TombolBetCollect.interactable = true;
					Invoke("TimerNilai", 0.02f);
				}
			}
			else if(int.Parse(bType) == 4)
			{
				int nilaiKartu = int.Parse(NilaiStraight.text);
				int menang = int.Parse(HasilWin.text);
				if (nilaiKartu == 0)
				{
					if (bMouse != "7")
					{
						// Stopping TimerStraight here ends the straight's flashing in both modes.
						CancelInvoke("TimerStraight");
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[30];
							HasilPerhitungan.text = HasilStraight + NilaiStraight.text;
							HasilPerhitungan.color = Color.gray;
							bMouse = "6";
							if (!IsInvoking("TimerTakeCoinWin"))
							{
								InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
							}
							TombolBetCollect.interactable = true;
							DataGlobal.instance.StopSound();
							return;
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							TombolCoinMinus.interactable = true;
							lanjutMasukHistori();
							return;
						}
					}
				}
				else
				{
					// One unit moves from NilaiStraight to the win or credit on each 0.02 s tick.
					NilaiStraight.text = Convert.ToString(nilaiKartu - 1);
					if (DataGlobal.instance.PilihanTipeGame == "Allnew")
					{
						HasilPerhitungan.text = HasilStraight + NilaiStraight.text;
						HasilWin.text = Convert.ToString(menang + 1);
					}
					else if (DataGlobal.instance.PilihanTipeGame == "Original")
					{
						AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
					}
					bMouse = "5";
					TombolBetCollect.interactable = true;
					Invoke("TimerNilai", 0.02f);
				}
			}
			else if(int.Parse(bType) == 3)	
			{
				int nilaiKartu = int.Parse(NilaiAKingOf3.text);
				int menang = int.Parse(HasilWin.text);
				if (nilaiKartu == 0)
				{
					if (bMouse != "7")
					{
						CancelInvoke("TimerTigaofAkind");
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[4];
							HasilPerhitungan.text = HasilAKingOf3 + NilaiAKingOf3.text;
							HasilPerhitungan.color = Color.gray;
							bMouse = "6";
							if (!IsInvoking("TimerTakeCoinWin"))
							{
								InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
							}
							TombolBetCollect.interactable = true;
							DataGlobal.instance.StopSound();
							return;
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							TombolCoinMinus.interactable = true;
							lanjutMasukHistori();
							return;
						}
					}
				}
				else
				{			
                    // One unit moves from NilaiAKingOf3 on each 0.02 s tick.
                    NilaiAKingOf3.text = Convert.ToString(nilaiKartu-1);
					if (DataGlobal.instance.PilihanTipeGame == "Allnew")
					{
						HasilPerhitungan.text = HasilAKingOf3 + NilaiAKingOf3.text;
						HasilWin.text = Convert.ToString(menang+1);
					}
					else if (DataGlobal.instance.PilihanTipeGame == "Original")
					{
						AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
					}
					bMouse = "5";
					TombolBetCollect.interactable = true;
					Invoke("TimerNilai", 0.02f);
				}
			}
			else if(int.Parse(bType) == 2)	
			{
				int nilaiKartu = int.Parse(NilaiPair2.text);
				int menang = int.Parse(HasilWin.text);
				if (nilaiKartu == 0)
				{
					if (bMouse != "7")
					{
						CancelInvoke("TimerDuaPair");
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[2];
							HasilPerhitungan.text = HasilPair2 + NilaiPair2.text;
							HasilPerhitungan.color = Color.gray;
							bMouse = "6";
							if (!IsInvoking("TimerTakeCoinWin"))
							{
								InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
							}
							TombolBetCollect.interactable = true;
							DataGlobal.instance.StopSound();
							return;
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							TombolCoinMinus.interactable = true;
							lanjutMasukHistori();
							return;
						}
					}
				}
				else
				{			
                    // One unit moves from NilaiPair2 on each 0.02 s tick.
                    NilaiPair2.text = Convert.ToString(nilaiKartu - 1);
					if (DataGlobal.instance.PilihanTipeGame == "Allnew")
					{
						HasilPerhitungan.text = HasilPair2 + NilaiPair2.text;
						HasilWin.text = Convert.ToString(menang + 1);
					}
					else if (DataGlobal.instance.PilihanTipeGame == "Original")
					{
						AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
					}
					bMouse = "5";
					TombolBetCollect.interactable = true;
					Invoke("TimerNilai", 0.02f);
				}			
			}
			else if(int.Parse(bType) == 1)	
			{
				int nilaiKartu = int.Parse(NilaiAcePair.text);
				int menang = int.Parse(HasilWin.text);
				if (nilaiKartu == 0)
				{
					if (bMouse != "7")
					{
						CancelInvoke("TimerAcePair");
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[0];
							HasilPerhitungan.text = HasilAcePair + NilaiAcePair.text;
							HasilPerhitungan.color = Color.gray;
							bMouse = "6";
							if (!IsInvoking("TimerTakeCoinWin"))
							{
								InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
							}
							TombolBetCollect.interactable = true;
							DataGlobal.instance.StopSound();
							return;
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							TombolCoinMinus.interactable = true;
							lanjutMasukHistori();
							return;
						}
					}
				}
				else
				{
                    // One unit moves from NilaiAcePair on each 0.02 s tick.
                    NilaiAcePair.text = Convert.ToString(nilaiKartu - 1);
					if (DataGlobal.instance.PilihanTipeGame == "Allnew")
					{
						HasilPerhitungan.text = HasilAcePair + NilaiAcePair.text;
						HasilWin.text = Convert.ToString(menang + 1);
					}
					else if (DataGlobal.instance.PilihanTipeGame == "Original")
					{
						AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
					}
					bMouse = "5";
					TombolBetCollect.interactable = true;
					Invoke("TimerNilai", 0.02f);
				}
			}
		}		
		else
		{
			// Jackpot phase: lbType picks the hand, and only 7 to 10 are handled. Any other value
			// ends the chain without scheduling another tick.
			string room = Room.text;
			int jackpot = int.Parse(lbType);
			if (jackpot == 10)
			{
				int nilaiKartu = int.Parse(NilaiRoyalFlush.text);
				int menang = int.Parse(HasilWin.text);				
				// When the jackpot value is used up, the JP timer stops and one more tick is
				// scheduled after 0.02 s. That tick runs in whichever phase lbKodeJP then selects.
				if (nilaiKartu == 0)
				{
					if (bMouse != "7")
					{
						CancelInvoke("TimerRoyalFlushJP");
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							NilaiRoyalFlush.gameObject.SetActive(false);
							// In Allnew the value display is hidden and HarianJP runs; this branch
							// does not change lbKodeJP.
							HarianJP();
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							BackgroundRoyalFlush.SetActive(true);
							// Original mode switches to the normal phase, so the next tick pays
							// out the hand named by bType.
							lbKodeJP = "B";
						}
						Invoke("TimerNilai", 0.02f);
					}
				}
				else
				{
					NilaiRoyalFlush.text = Convert.ToString(nilaiKartu - 1);
					if (DataGlobal.instance.PilihanTipeGame == "Allnew")
					{
						HasilPerhitungan.text = HasilRoyalFlush + NilaiRoyalFlush.text;
						HasilWin.text = Convert.ToString(menang + 1);
					}
					else if (DataGlobal.instance.PilihanTipeGame == "Original")
					{
						AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
					}
					// "8" marks a jackpot count in progress.
					bMouse = "8";
					if (!IsInvoking("TimerTakeCoinWin"))
					{
						InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
					}
					TombolBetCollect.interactable = true;
					// Unlike the normal phase, the jackpot phase has a third delay for rooms other
					// than 10c and 20c. Each of the three delays equals the normal-phase value
					// delay for the same hand and room.
					if(room == "10c")
					{
					Invoke("TimerNilai", 0.014703f);
					}
					else if(room == "20c")
					{
					Invoke("TimerNilai", 0.005881f);
					}
					else
					{
					// Same delay as royal flush value ticks in the normal phase outside the 10c
					// and 20c rooms.
					Invoke("TimerNilai", 0.0006125f);
					}
				}
			}
			else if (jackpot == 9)
			{
				// Five-of-a-kind jackpot: the same steps as the royal flush jackpot, with this
				// hand's labels and timer.
				int nilaiKartu = int.Parse(NilaiAKingOf5.text);
				int menang = int.Parse(HasilWin.text);				
				if (nilaiKartu == 0)
				{
					if (bMouse != "7")
					{
						CancelInvoke("TimerLimaofAkindJP");
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							NilaiAKingOf5.gameObject.SetActive(false);
							HarianJP();
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							BackgroundFiveOfKind.SetActive(true);
							lbKodeJP = "B";
						}
						// Like the other jackpot hands, finishing always schedules one more tick,
						// whichever mode is active.
						Invoke("TimerNilai", 0.02f);
					}
				}
				else
				{
					NilaiAKingOf5.text = Convert.ToString(nilaiKartu - 1);
					if (DataGlobal.instance.PilihanTipeGame == "Allnew")
					{
						HasilPerhitungan.text = HasilAKingOf5 + NilaiAKingOf5.text;
						HasilWin.text = Convert.ToString(menang + 1);
					}
					else if (DataGlobal.instance.PilihanTipeGame == "Original")
					{
						AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
					}
					bMouse = "8";
					if (!IsInvoking("TimerTakeCoinWin"))
					{
						InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
					}	
					TombolBetCollect.interactable = true;
					if(room == "10c")
					{
					Invoke("TimerNilai", 0.026294f);
					}
					else if(room == "20c")
					{
					Invoke("TimerNilai", 0.010517f);
					}
					else
					{
					// Matches the normal-phase five-of-a-kind delay outside the 10c and 20c rooms.
					Invoke("TimerNilai", 0.0028f);
					}
				}
			}
			else if (jackpot == 8)
			{
				// Straight-flush jackpot, same steps with its own labels and timer.
				int nilaiKartu = int.Parse(NilaiStraightFlush.text);
				int menang = int.Parse(HasilWin.text);				
				if (nilaiKartu == 0)
				{
					if (bMouse != "7")
					{
						CancelInvoke("TimerSTRFlushJP");
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							NilaiStraightFlush.gameObject.SetActive(false);
							HarianJP();
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							BackgroundStraightFlush.SetActive(true);
							lbKodeJP = "B";
						}
						Invoke("TimerNilai", 0.02f);
					}
				}
				else
				{
					NilaiStraightFlush.text = Convert.ToString(nilaiKartu - 1);
					if (DataGlobal.instance.PilihanTipeGame == "Allnew")
					{
						HasilPerhitungan.text = HasilStraightFlush + NilaiStraightFlush.text;
						HasilWin.text = Convert.ToString(menang + 1);
					}
					else if (DataGlobal.instance.PilihanTipeGame == "Original")
					{
						AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
					}
					bMouse = "8";
					if (!IsInvoking("TimerTakeCoinWin"))
					{
						InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
					}
					TombolBetCollect.interactable = true;
					if(room == "10c")
					{
					Invoke("TimerNilai", 0.036914f);
					}
					else if(room == "20c")
					{
					Invoke("TimerNilai", 0.014765f);
					}
					else
					{
					// Matches the normal-phase straight flush delay outside the 10c and 20c rooms.
					Invoke("TimerNilai", 0.0047f);
					}
				}
			}
			else if (jackpot == 7)
			{
				// Four-of-a-kind jackpot, the last hand handled in this phase.
				int nilaiKartu = int.Parse(NilaiAKingOf4.text);
				int menang = int.Parse(HasilWin.text);				
				if (nilaiKartu == 0)
				{
					if (bMouse != "7")
					{
						CancelInvoke("TimerEmpatofAkindJP");
						if (DataGlobal.instance.PilihanTipeGame == "Allnew")
						{
							NilaiAKingOf4.gameObject.SetActive(false);
							HarianJP();
						}
						else if (DataGlobal.instance.PilihanTipeGame == "Original")
						{
							BackgroundFourOfKind.SetActive(true);
							lbKodeJP = "B";
						}
						// Schedules the next tick after the four-of-a-kind jackpot ends; it runs
						// in the phase that lbKodeJP now selects.
						Invoke("TimerNilai", 0.02f);
					}
				}
				else
				{
					NilaiAKingOf4.text = Convert.ToString(nilaiKartu - 1);
					if (DataGlobal.instance.PilihanTipeGame == "Allnew")
					{
						HasilPerhitungan.text = HasilAKingOf4 + NilaiAKingOf4.text;
						HasilWin.text = Convert.ToString(menang + 1);
					}
					else if (DataGlobal.instance.PilihanTipeGame == "Original")
					{
						AngkaCredit.text = Convert.ToString(NilaiCredit + 1);
					}
					bMouse = "8";
					if (!IsInvoking("TimerTakeCoinWin"))
					{
						InvokeRepeating("TimerTakeCoinWin", 0f, 0.25f);
					}
					TombolBetCollect.interactable = true;
					if(room == "10c")
					{
					Invoke("TimerNilai", 0.087581f);
					}
					else if(room == "20c")
					{
					Invoke("TimerNilai", 0.035032f);
					}
					else
					{
					// Matches the normal-phase four-of-a-kind delay outside the 10c and 20c rooms.
					Invoke("TimerNilai", 0.016f);
					}
				}
			}
		}
	}
}
