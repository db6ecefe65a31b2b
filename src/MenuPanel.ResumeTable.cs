/*
 * Rebuilds a card table from stored strings. It checks the seven dealt card strings for repeats,
 * records cards that share a character, splits a saved bet string, and restores buttons, bet
 * labels and visible cards from the game type and the two progress markers bKlik and bMouse.
 * scanKembarlanjutBacaKartuLagi runs first. On any repeated card it restarts the step coroutine
 * instead of going on; otherwise it fills the Colok and TutupColok slots and calls
 * lanjutBacaKartuLagi2. That second method expects bSatu to bTujuh, eBet, bKlik, bMouse and the UI
 * text values to be set already. showing and AwalKartu set up the table view and buttons, and
 * UbahColok cycles the rank label and starts a new scan.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using TMPro;

public partial class MenuPanel : MonoBehaviour
{
	/// <summary>
	/// Checks the seven card strings for exact repeats first, then pairs cards that share the
	/// character at index 1, and finally continues the restore.
	/// </summary>
	private void scanKembarlanjutBacaKartuLagi()
	{
		// The 21 branches compare each card string with every later one. Any exact duplicate
		// starts step() and returns at once, so the pair scan below only ever sees seven distinct
		// strings.
		if (bSatu == bDua)
		{
			StartCoroutine(step());
			return;
		}
		else if (bSatu == bTiga)
		{
			StartCoroutine(step());
			return;
		}
		else if (bSatu == bEmpat)
		{
			StartCoroutine(step());
			return;
		}
		else if (bSatu == bLima)
		{
			StartCoroutine(step());
			return;
		}
		else if (bSatu == bEnam)
		{
			StartCoroutine(step());
			return;
		}
		else if (bSatu == bTujuh)
		{
			StartCoroutine(step());
			return;
		}
		else if (bDua == bTiga)
		{
			StartCoroutine(step());
			return;
		}
		else if (bDua == bEmpat)
		{
			StartCoroutine(step());
			return;
		}
		else if (bDua == bLima)
		{
			StartCoroutine(step());
			return;
		}
		else if (bDua == bEnam)
		{
			StartCoroutine(step());
			return;
		}
		else if (bDua == bTujuh)
		{
			StartCoroutine(step());
			return;
		}
		else if (bTiga == bEmpat)
		{
			StartCoroutine(step());
			return;
		}
		else if (bTiga == bLima)
		{
			StartCoroutine(step());
			return;
		}
		else if (bTiga == bEnam)
		{
			StartCoroutine(step());
			return;
		}
		else if (bTiga == bTujuh)
		{
			StartCoroutine(step());
			return;
		}
		else if (bEmpat == bLima)
		{
			StartCoroutine(step());
			return;
		}
		else if (bEmpat == bEnam)
		{
			StartCoroutine(step());
			return;
		}
		else if (bEmpat == bTujuh)
		{
			StartCoroutine(step());
			return;
		}
		else if (bLima == bEnam)
		{
			StartCoroutine(step());
			return;
		}
		else if (bLima == bTujuh)
		{
			StartCoroutine(step());
			return;
		}
		else if (bEnam == bTujuh)
		{
			StartCoroutine(step());
			return;
		}
		else
		{
			// Each flag marks a card already placed in a pair during this call, so a card joins at
			// most one pair. With seven cards that limits one call to three pairs.
			bool satuTerpakai = false;
			bool duaTerpakai = false;
			bool tigaTerpakai = false;
			bool empatTerpakai = false;
			bool limaTerpakai = false;
			bool enamTerpakai = false;
			bool tujuhTerpakai = false;

			// Only the character at index 1 is compared, so every card string must be at least two
			// characters long or Substring throws. Pairs are tried in the fixed order 12, 13, … 67
			// and taken greedily. If cards 1, 3 and 4 share the character, only "13" is recorded,
			// and card 4 can still pair with a later match such as card 6, giving "46".
			if (bSatu.Substring(1, 1) == bDua.Substring(1, 1) &&
				satuTerpakai == false && duaTerpakai == false)
			{
				// The shared character goes into the first empty Colok slot. If all three already
				// hold values from before this call, it is not stored.
				if (Colok1 == "")
				{
					Colok1 = bSatu.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bSatu.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bSatu.Substring(1, 1);
				}

				// TutupColok gets the two card positions as digits, here "12". Its slot is chosen
				// from its own first empty entry, independently of the Colok slot above.
				if (TutupColok1 == "")
				{
					TutupColok1 = "12";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "12";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "12";
				}

				satuTerpakai = true;
				duaTerpakai = true;
			}

			if (bSatu.Substring(1, 1) == bTiga.Substring(1, 1) &&
				satuTerpakai == false && tigaTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bSatu.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bSatu.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bSatu.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "13";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "13";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "13";
				}

				satuTerpakai = true;
				tigaTerpakai = true;
			}

			if (bSatu.Substring(1, 1) == bEmpat.Substring(1, 1) &&
				satuTerpakai == false && empatTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bSatu.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bSatu.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bSatu.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "14";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "14";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "14";
				}

				satuTerpakai = true;
				empatTerpakai = true;
			}

			if (bSatu.Substring(1, 1) == bLima.Substring(1, 1) &&
				satuTerpakai == false && limaTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bSatu.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bSatu.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bSatu.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "15";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "15";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "15";
				}

				satuTerpakai = true;
				limaTerpakai = true;
			}

			if (bSatu.Substring(1, 1) == bEnam.Substring(1, 1) &&
				satuTerpakai == false && enamTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bSatu.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bSatu.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bSatu.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "16";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "16";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "16";
				}

				satuTerpakai = true;
				enamTerpakai = true;
			}

			if (bSatu.Substring(1, 1) == bTujuh.Substring(1, 1) &&
				satuTerpakai == false && tujuhTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bSatu.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bSatu.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bSatu.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "17";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "17";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "17";
				}

				satuTerpakai = true;
				tujuhTerpakai = true;
			}

			// From here on card 1 is no longer tested. Cards 2 to 6 follow the same greedy rule,
			// skipping any card that was already paired above.
			if (bDua.Substring(1, 1) == bTiga.Substring(1, 1) &&
				duaTerpakai == false && tigaTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bDua.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bDua.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bDua.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "23";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "23";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "23";
				}

				duaTerpakai = true;
				tigaTerpakai = true;
			}

			if (bDua.Substring(1, 1) == bEmpat.Substring(1, 1) &&
				duaTerpakai == false && empatTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bDua.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bDua.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bDua.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "24";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "24";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "24";
				}

				duaTerpakai = true;
				empatTerpakai = true;
			}

			if (bDua.Substring(1, 1) == bLima.Substring(1, 1) &&
				duaTerpakai == false && limaTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bDua.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bDua.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bDua.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "25";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "25";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "25";
				}

				duaTerpakai = true;
				limaTerpakai = true;
			}

			if (bDua.Substring(1, 1) == bEnam.Substring(1, 1) &&
				duaTerpakai == false && enamTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bDua.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bDua.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bDua.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "26";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "26";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "26";
				}

				duaTerpakai = true;
				enamTerpakai = true;
			}

			if (bDua.Substring(1, 1) == bTujuh.Substring(1, 1) &&
				duaTerpakai == false && tujuhTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bDua.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bDua.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bDua.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "27";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "27";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "27";
				}

				duaTerpakai = true;
				tujuhTerpakai = true;
			}

			if (bTiga.Substring(1, 1) == bEmpat.Substring(1, 1) &&
				tigaTerpakai == false && empatTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bTiga.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bTiga.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bTiga.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "34";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "34";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "34";
				}

				tigaTerpakai = true;
				empatTerpakai = true;
			}

			if (bTiga.Substring(1, 1) == bLima.Substring(1, 1) &&
				tigaTerpakai == false && limaTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bTiga.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bTiga.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bTiga.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "35";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "35";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "35";
				}

				tigaTerpakai = true;
				limaTerpakai = true;
			}

			if (bTiga.Substring(1, 1) == bEnam.Substring(1, 1) &&
				tigaTerpakai == false && enamTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bTiga.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bTiga.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bTiga.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "36";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "36";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "36";
				}

				tigaTerpakai = true;
				enamTerpakai = true;
			}

			if (bTiga.Substring(1, 1) == bTujuh.Substring(1, 1) &&
				tigaTerpakai == false && tujuhTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bTiga.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bTiga.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bTiga.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "37";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "37";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "37";
				}

				tigaTerpakai = true;
				tujuhTerpakai = true;
			}

			if (bEmpat.Substring(1, 1) == bLima.Substring(1, 1) &&
				empatTerpakai == false && limaTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bEmpat.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bEmpat.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bEmpat.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "45";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "45";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "45";
				}

				empatTerpakai = true;
				limaTerpakai = true;
			}

			if (bEmpat.Substring(1, 1) == bEnam.Substring(1, 1) &&
				empatTerpakai == false && enamTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bEmpat.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bEmpat.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bEmpat.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "46";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "46";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "46";
				}

				empatTerpakai = true;
				enamTerpakai = true;
			}

			if (bEmpat.Substring(1, 1) == bTujuh.Substring(1, 1) &&
				empatTerpakai == false && tujuhTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bEmpat.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bEmpat.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bEmpat.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "47";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "47";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "47";
				}

				empatTerpakai = true;
				tujuhTerpakai = true;
			}

			if (bLima.Substring(1, 1) == bEnam.Substring(1, 1) &&
				limaTerpakai == false && enamTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bLima.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bLima.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bLima.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "56";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "56";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "56";
				}

				limaTerpakai = true;
				enamTerpakai = true;
			}

			if (bLima.Substring(1, 1) == bTujuh.Substring(1, 1) &&
				limaTerpakai == false && tujuhTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bLima.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bLima.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bLima.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "57";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "57";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "57";
				}

				limaTerpakai = true;
				tujuhTerpakai = true;
			}

			if (bEnam.Substring(1, 1) == bTujuh.Substring(1, 1) &&
				enamTerpakai == false && tujuhTerpakai == false)
			{
				if (Colok1 == "")
				{
					Colok1 = bEnam.Substring(1, 1);
				}
				else if (Colok2 == "")
				{
					Colok2 = bEnam.Substring(1, 1);
				}
				else if (Colok3 == "")
				{
					Colok3 = bEnam.Substring(1, 1);
				}

				if (TutupColok1 == "")
				{
					TutupColok1 = "67";
				}
				else if (TutupColok2 == "")
				{
					TutupColok2 = "67";
				}
				else if (TutupColok3 == "")
				{
					TutupColok3 = "67";
				}

				enamTerpakai = true;
				tujuhTerpakai = true;
			}

			// Reached whether or not any pair was found.
			lanjutBacaKartuLagi2();
			return;
		}
	}

	/// <summary>
	/// Restores the table for the current game type from the progress markers bKlik and bMouse,
	/// then enables the home and gantung buttons and starts the message check.
	/// </summary>
	private void lanjutBacaKartuLagi2()
	{
		// eBet is read as seven two-character pieces at offsets 0, 2, … 12, so it must be at least
		// 14 characters long or Substring throws ArgumentOutOfRangeException.
		lSatu = eBet.Substring(0, 2);
		lDua = eBet.Substring(2, 2);
		lTiga = eBet.Substring(4, 2);
		lEmpat = eBet.Substring(6, 2);
		lLima = eBet.Substring(8, 2);
		lEnam = eBet.Substring(10, 2);
		lTujuh = eBet.Substring(12, 2);

		eScan = "1";

		int.Parse(bPlay);

		NilaiBet();

		// A game type other than "Allnew" or "Original" skips straight to the final button and
		// message steps.
		if (DataGlobal.instance.PilihanTipeGame == "Allnew")
		{
			// bKlik and bMouse are compared as strings. Combinations not listed below restore no
			// cards.
			if (bKlik == "0")
			{
				if (bMouse == "0")
				{
					// lbKali and the deposit text must be integer strings, or int.Parse throws.
					Kali = int.Parse(lbKali);
					NilaiDeposit = int.Parse(AngkaDeposit.text);

					// PlayRoom is the minimum deposit used in the check below. "10c" gives 10,
					// "20c" gives 20, and any other room text gives 50 times Kali, so Kali 2 gives
					// 100.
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
						PlayRoom = (50 * Kali);
					}

					// Mati runs only when the deposit is below that minimum and all four bet
					// labels read "0", and not while a KartuFlash invoke is pending. Any other
					// state calls Hidup.
					if (NilaiDeposit < PlayRoom &&
						BetSatu.text == "0" && BetDua.text == "0" &&
						BetTiga.text == "0" && BetEmpat.text == "0")
					{
						if (IsInvoking("KartuFlash") == false)
						{
							Mati();
						}
					}
					else
					{
						Hidup();
					}

					BackgroundLogoPlay.gameObject.SetActive(true);
					BackgroundHasilPlay.gameObject.SetActive(true);
					BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[22];

					TombolDeal.interactable = false;
				}
				else if (bMouse == "1")
				{
					// bMouse "1" to "3" each restore one more step. "1" shows cards 1 and 3, "2"
					// adds card 5, and "3" adds card 6, with one more bet label shown at each
					// step.
					TombolNonAktif(false);
					SetHistoriMejaGantung();
					BetSatu.gameObject.SetActive(true);
					TampilKartu(1, bSatu);

					// Kartu holds seven slots per position. The slot at offset 2 of this
					// position's block gets the face-down sprite for the current mode.
					Kartu[posisiBerapa * 7 + 2].sprite = tutup[modeBerapa];

					TampilKartu(3, bTiga);

					TombolColok.interactable = false;
				}
				else if (bMouse == "2")
				{
					TombolNonAktif(false);
					SetHistoriMejaGantung();
					BetSatu.gameObject.SetActive(true);
					BetDua.gameObject.SetActive(true);
					TampilKartu(1, bSatu);

					Kartu[posisiBerapa * 7 + 2].sprite = tutup[modeBerapa];

					TampilKartu(3, bTiga);

					TombolColok.interactable = false;

					Kartu[posisiBerapa * 7 + 4].sprite = tutup[modeBerapa];

					TampilKartu(5, bLima);
				}
				else if (bMouse == "3")
				{
					TombolNonAktif(false);
					SetHistoriMejaGantung();
					BetSatu.gameObject.SetActive(true);
					BetDua.gameObject.SetActive(true);
					BetTiga.gameObject.SetActive(true);
					TampilKartu(1, bSatu);

					Kartu[posisiBerapa * 7 + 2].sprite = tutup[modeBerapa];

					TampilKartu(3, bTiga);

					TombolColok.interactable = false;

					Kartu[posisiBerapa * 7 + 4].sprite = tutup[modeBerapa];

					TampilKartu(5, bLima);
					TampilKartu(6, bEnam);
				}
			}
			else if (bKlik == "1" && (bMouse == "7" || bMouse == "1" || bMouse == "2" || bMouse == "3"))
			{
				// bKlik "1" with bMouse "7" or "1" to "3" shows all four bet labels and all seven
				// cards, then runs the royal flush scan.
				TombolNonAktif(false);
				SetHistoriMejaGantung();
				BetSatu.gameObject.SetActive(true);
				BetDua.gameObject.SetActive(true);
				BetTiga.gameObject.SetActive(true);
				BetEmpat.gameObject.SetActive(true);
				TampilKartu(1, bSatu);
				TampilKartu(2, bDua);
				TampilKartu(3, bTiga);

				TombolColok.interactable = false;

				TampilKartu(4, bEmpat);
				TampilKartu(5, bLima);
				TampilKartu(6, bEnam);
				TampilKartu(7, bTujuh);
				scanRoyalFlush3();
			}
		}
		else if (DataGlobal.instance.PilihanTipeGame == "Original")
		{
			// The coin buttons are disabled here when the matching total reads "0" and are left as
			// they are otherwise.
			if (AngkaDeposit.text == "0")
			{
				TombolCoinPlus.interactable = false;
			}

			if (AngkaCredit.text == "0")
			{
				TombolCoinMinus.interactable = false;
			}

			if (bKlik == "0")
			{
				if (bMouse == "0")
				{
					// Unlike "Allnew", there is no room minimum here. Mati depends only on credit
					// and all four bets reading "0", again not while KartuFlash is pending.
					if (AngkaCredit.text == "0" && BetSatu.text == "0" && BetDua.text == "0" && BetTiga.text == "0" && BetEmpat.text == "0")
					{
						if (IsInvoking("KartuFlash") == false)
						{
							Mati();
						}
					}
					else
					{
						Hidup();
					}

					BackgroundLogoPlay.gameObject.SetActive(true);

					TombolDeal.interactable = false;
				}
				else if (bMouse == "1")
				{
					TombolNonAktif(false);
					SetHistoriMejaGantung();
					Merah();

					TampilKartu(1, bSatu);

					Kartu[posisiBerapa * 7 + 2].sprite = tutup[modeBerapa];

					TampilKartu(3, bTiga);
				}
				else if (bMouse == "2")
				{
					TombolNonAktif(false);
					SetHistoriMejaGantung();
					BetDua.gameObject.SetActive(true);
					Merah();

					TampilKartu(1, bSatu);

					Kartu[posisiBerapa * 7 + 2].sprite = tutup[modeBerapa];

					TampilKartu(3, bTiga);

					Kartu[posisiBerapa * 7 + 4].sprite = tutup[modeBerapa];

					TampilKartu(5, bLima);
				}
				else if (bMouse == "3")
				{
					TombolNonAktif(false);
					SetHistoriMejaGantung();
					BetDua.gameObject.SetActive(true);
					BetTiga.gameObject.SetActive(true);
					Merah();

					TampilKartu(1, bSatu);

					Kartu[posisiBerapa * 7 + 2].sprite = tutup[modeBerapa];

					TampilKartu(3, bTiga);

					Kartu[posisiBerapa * 7 + 4].sprite = tutup[modeBerapa];

					TampilKartu(5, bLima);
					TampilKartu(6, bEnam);
				}
			}
			else if (bKlik == "1")
			{
				// Either group of bMouse values shows three more bet labels and all seven cards,
				// then runs the royal flush scan.
				if (bMouse == "7" || bMouse == "9")
				{
					TombolNonAktif(false);
					SetHistoriMejaGantung();
					BetDua.gameObject.SetActive(true);
					BetTiga.gameObject.SetActive(true);
					BetEmpat.gameObject.SetActive(true);
					Merah();
					TampilKartu(1, bSatu);
					TampilKartu(2, bDua);
					TampilKartu(3, bTiga);
					TampilKartu(4, bEmpat);
					TampilKartu(5, bLima);
					TampilKartu(6, bEnam);
					TampilKartu(7, bTujuh);
					scanRoyalFlush3();
				}
				else if (bMouse == "1" || bMouse == "2" || bMouse == "3")
				{
					TombolNonAktif(false);
					SetHistoriMejaGantung();
					BetDua.gameObject.SetActive(true);
					BetTiga.gameObject.SetActive(true);
					BetEmpat.gameObject.SetActive(true);
					Merah();
					TampilKartu(1, bSatu);
					TampilKartu(2, bDua);
					TampilKartu(3, bTiga);
					TampilKartu(4, bEmpat);
					TampilKartu(5, bLima);
					TampilKartu(6, bEnam);
					TampilKartu(7, bTujuh);
					scanRoyalFlush3();
				}
			}
		}

		// Runs on every path through this method, including unmatched game types and marker
		// values.
		TombolHome.interactable = true;
		TombolGantung.interactable = true;
		StartCekPesan();
	}

	/// <summary>
	/// Sets the button state shared by the card-restoring branches: colok off, collect and deal on.
	/// </summary>
	private void SetHistoriMejaGantung()
	{
		TombolColok.interactable = false;
		TombolBetCollect.interactable = true;
		TombolDeal.interactable = true;
	}

	/// <summary>
	/// Shows the table and bonus labels, then switches on the extra display for the selected game
	/// type.
	/// </summary>
	private void showing()
	{
		Meja.gameObject.SetActive(true);
		AngkaFull.gameObject.SetActive(true);
		NilaiBonusRoyalFlush.gameObject.SetActive(true);
		NilaiBonus5ofAKing.gameObject.SetActive(true);
		NilaiBonusStraightFlush.gameObject.SetActive(true);
		NilaiBonus4ofAKing.gameObject.SetActive(true);
		NilaiBonusFullHouse.gameObject.SetActive(true);

		if (DataGlobal.instance.PilihanTipeGame == "Allnew")
		{
			BackgroundHasilPlay.gameObject.SetActive(true);
			BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[22];

            RoomMeja.gameObject.SetActive(true);
			TombolBigSmall.interactable = false;

			// The room text selects RoomMejaSprites index 0 to 6 in the order "10c", "20c", "50c",
			// "x2", "x5", "x10", "x20". Any other text keeps the current sprite, and Tambah1 still
			// runs.
			if (Room.text == "10c")
			{
				RoomMeja.sprite = RoomMejaSprites[0];
			}
			else if (Room.text == "20c")
			{
				RoomMeja.sprite = RoomMejaSprites[1];
			}
			else if (Room.text == "50c")
			{
				RoomMeja.sprite = RoomMejaSprites[2];
			}
			else if (Room.text == "x2")
			{
				RoomMeja.sprite = RoomMejaSprites[3];
			}
			else if (Room.text == "x5")
			{
				RoomMeja.sprite = RoomMejaSprites[4];
			}
			else if (Room.text == "x10")
			{
				RoomMeja.sprite = RoomMejaSprites[5];

			}
			else if (Room.text == "x20")
			{
				RoomMeja.sprite = RoomMejaSprites[6];

			}

			Tambah1();
		}
		else if (DataGlobal.instance.PilihanTipeGame == "Original")
		{
			// "Original" mode turns on the full set of paytable labels, value labels and buttons
			// that "Allnew" does not touch here.
			Room.gameObject.SetActive(true);
			Full.gameObject.SetActive(true);
			Credit.gameObject.SetActive(true);
			AngkaCredit.gameObject.SetActive(true);
			Bet.gameObject.SetActive(true);
			BetSatu.gameObject.SetActive(true);
			M1.gameObject.SetActive(true);
			M2.gameObject.SetActive(true);
			X.gameObject.SetActive(true);
			Dua.gameObject.SetActive(true);
			RoyalFlush.gameObject.SetActive(true);
			FiveOfKind.gameObject.SetActive(true);
			StraightFlush.gameObject.SetActive(true);
			FourOfKind.gameObject.SetActive(true);
			FullHouse.gameObject.SetActive(true);
			Flush.gameObject.SetActive(true);
			Straight.gameObject.SetActive(true);
			ThreeOfKind.gameObject.SetActive(true);
			TwoPairs.gameObject.SetActive(true);
			AcePair.gameObject.SetActive(true);
			NilaiRoyalFlush.gameObject.SetActive(true);
			NilaiAKingOf5.gameObject.SetActive(true);
			NilaiStraightFlush.gameObject.SetActive(true);
			NilaiAKingOf4.gameObject.SetActive(true);
			NilaiFullHouse.gameObject.SetActive(true);
			NilaiFlush.gameObject.SetActive(true);
			NilaiStraight.gameObject.SetActive(true);
			TombolBigSmall.gameObject.SetActive(true);
			NilaiAKingOf3.gameObject.SetActive(true);
			NilaiPair2.gameObject.SetActive(true);
			NilaiAcePair.gameObject.SetActive(true);
			TombolColok.gameObject.SetActive(true);
			TombolCoinPlus.gameObject.SetActive(true);
			TombolCoinMinus.gameObject.SetActive(true);
			// The logo is moved to local position (0, -42) only in "Original" mode.
			BackgroundLogoPlay.GetComponent<RectTransform>().localPosition = new Vector2(0, -42);
			TombolHome.gameObject.SetActive(true);
			TombolBigSmall.gameObject.SetActive(true);
			TombolBigSmall.interactable = false;
			TombolBetCollect.gameObject.SetActive(true);
			TombolDeal.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Locks the big/small, collect and deal buttons, then starts the message check.
	/// </summary>
	private void AwalKartu()
	{
		TombolBigSmall.interactable = false;
		TombolBetCollect.interactable = false;
		TombolDeal.interactable = false;
		StartCekPesan();
	}

	/// <summary>
	/// Advances the rank shown in AngkaFull by one and rescans, but only while both progress
	/// markers are zero.
	/// </summary>
	public void UbahColok()
	{
		// Both markers must be integer strings or int.Parse throws. Unlike the string checks
		// elsewhere, a value such as "00" also counts as 0 here.
		int klik = int.Parse(bKlik);
		int mouse = int.Parse(bMouse);

		if (klik == 0 && mouse == 0)
		{
			// Steps the label through A, 2 to 10, J, Q, K and wraps K back to A. Text outside this
			// set stays unchanged, while the steps below still run.
			if (AngkaFull.text == "A")
			{
				AngkaFull.text = "2";
			}
			else if (AngkaFull.text == "2")
			{
				AngkaFull.text = "3";
			}
			else if (AngkaFull.text == "3")
			{
				AngkaFull.text = "4";
			}
			else if (AngkaFull.text == "4")
			{
				AngkaFull.text = "5";
			}
			else if (AngkaFull.text == "5")
			{
				AngkaFull.text = "6";
			}
			else if (AngkaFull.text == "6")
			{
				AngkaFull.text = "7";
			}
			else if (AngkaFull.text == "7")
			{
				AngkaFull.text = "8";
			}
			else if (AngkaFull.text == "8")
			{
				AngkaFull.text = "9";
			}
			else if (AngkaFull.text == "9")
			{
				AngkaFull.text = "10";
			}
			else if (AngkaFull.text == "10")
			{
				AngkaFull.text = "J";
			}
			else if (AngkaFull.text == "J")
			{
				AngkaFull.text = "Q";
			}
			else if (AngkaFull.text == "Q")
			{
				AngkaFull.text = "K";
			}
			else if (AngkaFull.text == "K")
			{
				AngkaFull.text = "A";
			}

			// Unity runs a started coroutine up to its first yield before StartCoroutine returns.
			// That first part therefore sees the new label but not the lbGantiColok and eScan
			// values set on the next lines.
			StartCoroutine(UpdateColok());
			lbGantiColok = "YA";
			eScan = "0";
			scanFullHouse3();
		}
	}
}
