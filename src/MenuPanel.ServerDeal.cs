/*
 * Checks seven string fields for repeats and, when none of them are wholly equal, records pairs of
 * fields that share their second character. If any two fields hold the same whole value, it starts
 * the step coroutine and does nothing else. Otherwise it walks all 21 field pairs in a fixed order
 * (1-2, 1-3, … 6-7) and pairs greedily, so each field joins at most one pair and at most three
 * pairs form. For each pair, the shared character goes into the first empty of Colok1–Colok3 and a
 * two-digit position label goes into the first empty of TutupColok1–TutupColok3. These six slots
 * are instance state that this code only fills and never clears, and the second-character path
 * ends by scheduling TimerRefresh a quarter second later.
 */
using UnityEngine;

public partial class MenuPanel : MonoBehaviour
{
	/// <summary>
	/// Returns nothing and works only through side effects. The first stage compares whole values
	/// and copes with nulls, since two null fields compare equal and start step. The second stage
	/// calls Substring(1, 1) on every field, so each of the seven must then be non-null and at
	/// least two characters long. Otherwise an exception is thrown partway through, any slots
	/// already written stay written, and TimerRefresh is not scheduled.
	/// </summary>
	private void scanKembarlanjutBacaDariServer()
	{
		// The string == operator compares values ordinally and is case-sensitive, so "ab" and "ab"
		// match but "ab" and "AB" do not. The nested else chain stops at the first equal pair it
		// finds, so later comparisons are never evaluated once one matches.
		if (this.bSatu == this.bDua)
		{
			// Every one of the 21 equal-pair branches starts the same step coroutine, so which two
			// fields matched is not passed on. This path returns without touching the Colok slots
			// and without scheduling TimerRefresh.
			base.StartCoroutine(this.step());
		}
		else
		{
			// Only reached when bSatu and bDua differ. The chain first tests bSatu against each
			// later field, then bDua against the fields after it, and so on, so each unordered
			// pair is tested exactly once.
			if (this.bSatu == this.bTiga)
			{
				base.StartCoroutine(this.step());
			}
			else
			{
				// Example: bSatu "a4", bDua "b4", bTiga "c1", bEmpat "a4". The checks against bDua
				// and bTiga fail, this one succeeds, and step starts.
				if (this.bSatu == this.bEmpat)
				{
					base.StartCoroutine(this.step());
				}
				else
				{
					if (this.bSatu == this.bLima)
					{
						base.StartCoroutine(this.step());
					}
					else
					{
						// Same whole-value test against bEnam. A match here means bSatu differed
						// from bDua through bLima, since those were tested first.
						if (this.bSatu == this.bEnam)
						{
							base.StartCoroutine(this.step());
						}
						else
						{
							// Last check for bSatu. Falling past it proves bSatu is unequal to all
							// six other fields.
							if (this.bSatu == this.bTujuh)
							{
								base.StartCoroutine(this.step());
							}
							else
							{
								// bDua is not retested against bSatu here because that pair was
								// handled at the top of the chain. The chain continues with the
								// five pairs that start at bDua.
								if (this.bDua == this.bTiga)
								{
									base.StartCoroutine(this.step());
								}
								else
								{
									if (this.bDua == this.bEmpat)
									{
										base.StartCoroutine(this.step());
									}
									else
									{
										if (this.bDua == this.bLima)
										{
											base.StartCoroutine(this.step());
										}
										else
										{
											if (this.bDua == this.bEnam)
											{
												base.StartCoroutine(this.step());
											}
											else
											{
												// Last whole-value check for bDua. Beyond this point
												// bSatu and bDua are each known to be distinct from
												// every other field.
												if (this.bDua == this.bTujuh)
												{
													base.StartCoroutine(this.step());
												}
												else
												{
													// The four pairs that start at bTiga begin here and
													// use the same rule: any equality starts step and
													// ends the method.
													if (this.bTiga == this.bEmpat)
													{
														base.StartCoroutine(this.step());
													}
													else
													{
														if (this.bTiga == this.bLima)
														{
															base.StartCoroutine(this.step());
														}
														else
														{
															if (this.bTiga == this.bEnam)
															{
																base.StartCoroutine(this.step());
															}
															else
															{
																if (this.bTiga == this.bTujuh)
																{
																	base.StartCoroutine(this.step());
																}
																else
																{
																	// Three pairs starting at bEmpat follow. They are
																	// the first checks in which bSatu through bTiga take
																	// no part.
																	if (this.bEmpat == this.bLima)
																	{
																		base.StartCoroutine(this.step());
																	}
																	else
																	{
																		if (this.bEmpat == this.bEnam)
																		{
																			base.StartCoroutine(this.step());
																		}
																		else
																		{
																			if (this.bEmpat == this.bTujuh)
																			{
																				base.StartCoroutine(this.step());
																			}
																			else
																			{
																				// The two pairs starting at bLima. Together with the
																				// checks above, this brings the count to 20 of the
																				// 21 pairs.
																				if (this.bLima == this.bEnam)
																				{
																					base.StartCoroutine(this.step());
																				}
																				else
																				{
																					if (this.bLima == this.bTujuh)
																					{
																						base.StartCoroutine(this.step());
																					}
																					else
																					{
																						// The 21st and final pair. Passing it means all
																						// seven values are pairwise different as whole
																						// strings. They can still share a second character,
																						// which the stage below looks for.
																						if (this.bEnam == this.bTujuh)
																						{
																							base.StartCoroutine(this.step());
																						}
																						else
																						{
																							// These flags are locals, so they start false on
																							// every call and a pairing made in an earlier call
																							// never blocks a field now. A flag turns true once
																							// its field joins a pair. Every later pair check
																							// requires both flags to be false, which keeps each
																							// field in at most one pair.
																							bool satuTerpakai = false;
																							bool duaTerpakai = false;
																							bool tigaTerpakai = false;
																							bool empatTerpakai = false;
																							bool limaTerpakai = false;
																							bool enamTerpakai = false;
																							bool tujuhTerpakai = false;
																							// Substring(1, 1) returns the character at index 1
																							// as a one-character string. Both flags are always
																							// false at this first check, so the result depends
																							// only on the characters. Example: bSatu "x7" and
																							// bDua "y7" both yield "7" and form pair 1-2.
																							if (this.bSatu.Substring(1, 1) == this.bDua.Substring(1, 1) && !satuTerpakai && !duaTerpakai)
																							{
																								// The shared character goes into the first Colok
																								// slot that equals the empty string. A slot holding
																								// null is not equal to "" and so counts as filled.
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bSatu.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bSatu.Substring(1, 1);
																									}
																									else
																									{
																										// If Colok1 through Colok3 are all non-empty, the
																										// character is dropped with no error. Within one
																										// call, at most three pairs can form, because seven
																										// fields split into at most three disjoint pairs.
																										// All three can be kept only if the slots were empty
																										// beforehand.
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bSatu.Substring(1, 1);
																										}
																									}
																								}
																								// The label "12" names the two positions paired,
																								// Satu as 1 and Dua as 2. TutupColok slots are
																								// chosen separately from Colok slots, each going to
																								// its own first empty entry.
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "12";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "12";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "12";
																										}
																									}
																								}
																								// Marking both fields used makes every later check
																								// involving bSatu or bDua skip, even when their
																								// characters match.
																								satuTerpakai = true;
																								duaTerpakai = true;
																							}
																							// Greedy example: bSatu "a5", bDua "b5", bTiga "c5".
																							// Pair 1-2 is taken first, so this check fails on
																							// satuTerpakai. Check 2-3 later fails on
																							// duaTerpakai, and bTiga stays unpaired. Only one
																							// Colok entry, "5", is written for three matching
																							// fields.
																							if (this.bSatu.Substring(1, 1) == this.bTiga.Substring(1, 1) && !satuTerpakai && !tigaTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bSatu.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bSatu.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bSatu.Substring(1, 1);
																										}
																									}
																								}
																								// Label "13" records positions one and three, placed
																								// by the same first-empty rule used for "12".
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "13";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "13";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "13";
																										}
																									}
																								}
																								satuTerpakai = true;
																								tigaTerpakai = true;
																							}
																							// Compares bSatu with bEmpat. This can only succeed
																							// if bSatu matched neither bDua nor bTiga, or
																							// matched one of them only while that partner was
																							// already used.
																							if (this.bSatu.Substring(1, 1) == this.bEmpat.Substring(1, 1) && !satuTerpakai && !empatTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bSatu.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bSatu.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bSatu.Substring(1, 1);
																										}
																									}
																								}
																								// Label "14", from positions one and four.
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "14";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "14";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "14";
																										}
																									}
																								}
																								satuTerpakai = true;
																								empatTerpakai = true;
																							}
																							// bSatu against bLima follows the same pattern: the
																							// character and label are recorded, then both flags
																							// are set.
																							if (this.bSatu.Substring(1, 1) == this.bLima.Substring(1, 1) && !satuTerpakai && !limaTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bSatu.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bSatu.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bSatu.Substring(1, 1);
																										}
																									}
																								}
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "15";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "15";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "15";
																										}
																									}
																								}
																								satuTerpakai = true;
																								limaTerpakai = true;
																							}
																							// bSatu against bEnam. Like every pair check, it
																							// writes both a character slot and a label slot, or
																							// neither.
																							if (this.bSatu.Substring(1, 1) == this.bEnam.Substring(1, 1) && !satuTerpakai && !enamTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bSatu.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bSatu.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bSatu.Substring(1, 1);
																										}
																									}
																								}
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "16";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "16";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "16";
																										}
																									}
																								}
																								satuTerpakai = true;
																								enamTerpakai = true;
																							}
																							// The last pair for bSatu. After it, bSatu has
																							// either been paired or shares its second character
																							// with none of the later fields.
																							if (this.bSatu.Substring(1, 1) == this.bTujuh.Substring(1, 1) && !satuTerpakai && !tujuhTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bSatu.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bSatu.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bSatu.Substring(1, 1);
																										}
																									}
																								}
																								// Label "17", from positions one and seven.
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "17";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "17";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "17";
																										}
																									}
																								}
																								satuTerpakai = true;
																								tujuhTerpakai = true;
																							}
																							// From here bDua is the lower partner. If bDua was
																							// already paired with bSatu, duaTerpakai is true and
																							// every check from here through bDua-bTujuh is
																							// skipped.
																							if (this.bDua.Substring(1, 1) == this.bTiga.Substring(1, 1) && !duaTerpakai && !tigaTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bDua.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bDua.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bDua.Substring(1, 1);
																										}
																									}
																								}
																								// Label "23" for positions two and three. The label
																								// order always puts the lower position first.
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "23";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "23";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "23";
																										}
																									}
																								}
																								// These flags block bDua and bTiga from every
																								// remaining check, including the bTiga pairs further
																								// down.
																								duaTerpakai = true;
																								tigaTerpakai = true;
																							}
																							// bDua against bEmpat. In the run traced at
																							// bLima-bEnam below, this is where the second pair,
																							// "2" with label "24", is formed.
																							if (this.bDua.Substring(1, 1) == this.bEmpat.Substring(1, 1) && !duaTerpakai && !empatTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bDua.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bDua.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bDua.Substring(1, 1);
																										}
																									}
																								}
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "24";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "24";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "24";
																										}
																									}
																								}
																								duaTerpakai = true;
																								empatTerpakai = true;
																							}
																							// bDua against bLima uses the same first-empty slot
																							// rule. A failed or skipped check changes nothing.
																							if (this.bDua.Substring(1, 1) == this.bLima.Substring(1, 1) && !duaTerpakai && !limaTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bDua.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bDua.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bDua.Substring(1, 1);
																										}
																									}
																								}
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "25";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "25";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "25";
																										}
																									}
																								}
																								duaTerpakai = true;
																								limaTerpakai = true;
																							}
																							// bDua against bEnam. The character is read from
																							// bDua, which is equal to bEnam's at this point, so
																							// either field would give the same value.
																							if (this.bDua.Substring(1, 1) == this.bEnam.Substring(1, 1) && !duaTerpakai && !enamTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bDua.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bDua.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bDua.Substring(1, 1);
																										}
																									}
																								}
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "26";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "26";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "26";
																										}
																									}
																								}
																								duaTerpakai = true;
																								enamTerpakai = true;
																							}
																							// Last pair for bDua. After this check, each of
																							// bSatu and bDua has either been paired or is left
																							// without a partner.
																							if (this.bDua.Substring(1, 1) == this.bTujuh.Substring(1, 1) && !duaTerpakai && !tujuhTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bDua.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bDua.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bDua.Substring(1, 1);
																										}
																									}
																								}
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "27";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "27";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "27";
																										}
																									}
																								}
																								duaTerpakai = true;
																								tujuhTerpakai = true;
																							}
																							// bTiga pairs begin. They can succeed only for a
																							// bTiga not already taken by bSatu or bDua.
																							if (this.bTiga.Substring(1, 1) == this.bEmpat.Substring(1, 1) && !tigaTerpakai && !empatTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bTiga.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bTiga.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bTiga.Substring(1, 1);
																										}
																									}
																								}
																								// Label "34", for positions three and four.
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "34";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "34";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "34";
																										}
																									}
																								}
																								tigaTerpakai = true;
																								empatTerpakai = true;
																							}
																							// bTiga against bLima works the same way as the
																							// pairs above, writing "35" if it matches.
																							if (this.bTiga.Substring(1, 1) == this.bLima.Substring(1, 1) && !tigaTerpakai && !limaTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bTiga.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bTiga.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bTiga.Substring(1, 1);
																										}
																									}
																								}
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "35";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "35";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "35";
																										}
																									}
																								}
																								tigaTerpakai = true;
																								limaTerpakai = true;
																							}
																							// bTiga against bEnam, labelled "36" if matched.
																							if (this.bTiga.Substring(1, 1) == this.bEnam.Substring(1, 1) && !tigaTerpakai && !enamTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bTiga.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bTiga.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bTiga.Substring(1, 1);
																										}
																									}
																								}
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "36";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "36";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "36";
																										}
																									}
																								}
																								tigaTerpakai = true;
																								enamTerpakai = true;
																							}
																							// Last pair for bTiga. Once past it, the first three
																							// fields are settled and only bEmpat through bTujuh
																							// can still form pairs.
																							if (this.bTiga.Substring(1, 1) == this.bTujuh.Substring(1, 1) && !tigaTerpakai && !tujuhTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bTiga.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bTiga.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bTiga.Substring(1, 1);
																										}
																									}
																								}
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "37";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "37";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "37";
																										}
																									}
																								}
																								tigaTerpakai = true;
																								tujuhTerpakai = true;
																							}
																							// bEmpat pairs begin. Example: if bSatu and bEmpat
																							// had shared a character, bEmpat would already be
																							// marked used and this check would fail regardless
																							// of bLima.
																							if (this.bEmpat.Substring(1, 1) == this.bLima.Substring(1, 1) && !empatTerpakai && !limaTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bEmpat.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bEmpat.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bEmpat.Substring(1, 1);
																										}
																									}
																								}
																								// Label "45", for positions four and five.
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "45";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "45";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "45";
																										}
																									}
																								}
																								empatTerpakai = true;
																								limaTerpakai = true;
																							}
																							// bEmpat against bEnam, recorded as "46" if matched.
																							if (this.bEmpat.Substring(1, 1) == this.bEnam.Substring(1, 1) && !empatTerpakai && !enamTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bEmpat.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bEmpat.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bEmpat.Substring(1, 1);
																										}
																									}
																								}
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "46";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "46";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "46";
																										}
																									}
																								}
																								empatTerpakai = true;
																								enamTerpakai = true;
																							}
																							// Last pair for bEmpat. If it matches, the label is
																							// "47".
																							if (this.bEmpat.Substring(1, 1) == this.bTujuh.Substring(1, 1) && !empatTerpakai && !tujuhTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bEmpat.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bEmpat.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bEmpat.Substring(1, 1);
																										}
																									}
																								}
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "47";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "47";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "47";
																										}
																									}
																								}
																								empatTerpakai = true;
																								tujuhTerpakai = true;
																							}
																							// Full trace with values "a1", "b2", "c1", "d2",
																							// "e3", "f3", "g9". Check 1-2 fails ('1' vs '2').
																							// Check 1-3 matches, giving Colok1 "1" and
																							// TutupColok1 "13". Check 2-4 matches, giving Colok2
																							// "2" and TutupColok2 "24". This check matches,
																							// giving Colok3 "3" and TutupColok3 "56", and "g9"
																							// stays unpaired.
																							if (this.bLima.Substring(1, 1) == this.bEnam.Substring(1, 1) && !limaTerpakai && !enamTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bLima.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bLima.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bLima.Substring(1, 1);
																										}
																									}
																								}
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "56";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "56";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "56";
																										}
																									}
																								}
																								limaTerpakai = true;
																								enamTerpakai = true;
																							}
																							// bLima against bTujuh. This is reached with bLima
																							// free only if bLima did not pair with bEnam just
																							// above.
																							if (this.bLima.Substring(1, 1) == this.bTujuh.Substring(1, 1) && !limaTerpakai && !tujuhTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bLima.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bLima.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bLima.Substring(1, 1);
																										}
																									}
																								}
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "57";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "57";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "57";
																										}
																									}
																								}
																								limaTerpakai = true;
																								tujuhTerpakai = true;
																							}
																							// The final pair check. It succeeds only when bEnam
																							// and bTujuh share a character and neither joined an
																							// earlier pair.
																							if (this.bEnam.Substring(1, 1) == this.bTujuh.Substring(1, 1) && !enamTerpakai && !tujuhTerpakai)
																							{
																								if (this.Colok1 == "")
																								{
																									this.Colok1 = this.bEnam.Substring(1, 1);
																								}
																								else
																								{
																									if (this.Colok2 == "")
																									{
																										this.Colok2 = this.bEnam.Substring(1, 1);
																									}
																									else
																									{
																										if (this.Colok3 == "")
																										{
																											this.Colok3 = this.bEnam.Substring(1, 1);
																										}
																									}
																								}
																								if (this.TutupColok1 == "")
																								{
																									this.TutupColok1 = "67";
																								}
																								else
																								{
																									if (this.TutupColok2 == "")
																									{
																										this.TutupColok2 = "67";
																									}
																									else
																									{
																										if (this.TutupColok3 == "")
																										{
																											this.TutupColok3 = "67";
																										}
																									}
																								}
																								// After the last pair check, the flags are no longer
																								// read. They go out of scope when the method
																								// returns.
																								enamTerpakai = true;
																								tujuhTerpakai = true;
																							}
																							// Runs whether or not any pair was found, so
																							// TimerRefresh is scheduled on every call that
																							// reaches the second-character stage. Invoke looks
																							// the method up by name on this component after 0.25
																							// seconds, so renaming TimerRefresh would not be
																							// caught by the compiler.
																							base.Invoke("TimerRefresh", 0.25f);
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
