using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using NLog;

namespace SABS2.Entities
{
	public partial class Tagesabsenz
	{
		/// <summary>
		/// Klasse, JGS, the name properties, Infos and the attest checks all dereference Schueler
		/// without a null check.
		/// </summary>
		public virtual Schueler Schueler { get; set; }


		/// <summary>
		/// Only adds the "Intern Abwesend" line to Infos and changes no lesson colour.
		/// </summary>
		public bool InternAbwesend { get; set; }

		/// <summary>
		/// Colour of lesson 1. The rules apply in order and later ones override earlier ones. White
		/// and empty when no evaluated absence covers the lesson. Red X when only fehlt absences cover
		/// it. Yellow X when it is excused but neither an SE without attest obligation nor an
		/// Attest covers it, for example befreit alone. Green X when such an SE or an Attest covers
		/// it. Cyan X whenever any KS absence is dated today.
		/// </summary>
		public Stundenanzeige s1
		{
			get
			{

				Stundenanzeige ergebnis;

				// If an exception is thrown inside the try, this preset is returned unchanged:
				// white, with an X if any absence covers lesson 1.
				if(Absenzen.Any(a=>a.s1)) ergebnis = new Stundenanzeige("X", Color.White);
				else ergebnis = new Stundenanzeige(string.Empty, Color.White);


				try
				{
					// Auswerten

					bool hat_entschuldigung = false;				// wird für jeden Tag neu zurückgesetzt
					// Every tested kind except KS sets this flag when it covers the lesson. An
					// absence of a kind not tested below leaves all flags unchanged, so the lesson
					// stays white.
					bool prüfen_St1 = false;                        // wird für jeden Tag neu zurückgesetzt
																	// Attestpflicht bleibt für den ganzen Tag stehen, wenn eine Absenz attestpflichtig ist und eine nichtattestpflichtig ist.
					bool attest_vorhanden = false;                  // wird für jeden Tag neu zurückgesetzt

					// This flag ignores the lesson flag and is compared with DateTime.Now. A
					// single KS absence dated today therefore turns all twelve lessons cyan, and
					// the same record shows other colours on a later day.
					bool krankmeldung_heute = false;

					// Only ever set true together with hat_entschuldigung, so red means the lesson
					// is covered by fehlt absences alone.
					bool attest_abgegeben = false;

					// Prüfen, ob ein Schüler eine meldepflichtige Krankmeldung hat




					foreach (var a in Absenzen)
					{
						

						if (a.Art == Absenzenart.KS)
						{
							// wenn heute eine meldepflichtige Krankmeldung vorliegt, wird die Box cyan
							if (a.datum_krank.Date == DateTime.Now.Date)
							{
								krankmeldung_heute = true;
							}

						}

						// Prüfung, ob eine unentschuldigte Fehlzeit an dem Tag vorlag
						if (a.Art == Absenzenart.fehlt && a.s1)
						{
							prüfen_St1 = true;
						}


						if (a.Art == Absenzenart.befreit && a.s1)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}


						if (a.Art == Absenzenart.beurlaubt && a.s1)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}



						if (a.Art == Absenzenart.entschuldigt && a.s1)
						{
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}



						if (a.Art==Absenzenart.SE && a.s1)
						{
				
							// hat_Attestpflicht is called for every SE absence covering the
							// lesson, twice per absence across the two SE branches.
							if (!a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = true;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						// Flags are written in list order. A later SE with attest obligation
						// clears an attest_abgegeben set by an earlier SE or Attest, so the result
						// depends on the order of Absenzen.
						if (a.Art == Absenzenart.SE && a.s1)
						{
					
							if (a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = false;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.Attest && a.s1)
						{
							// attest_vorhanden is never cleared, so an Attest still yields green
							// even after a later SE resets attest_abgegeben.
							attest_vorhanden = true;
							attest_abgegeben = true;
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}
					}





					if (!prüfen_St1)
					{
						ergebnis = new Stundenanzeige(string.Empty, Color.White);
					}

					// Unerledigte Absenzen
					//Absenz die nicht entschuldigbar sind und auch nicht entschuldigbar sind
					if (prüfen_St1 == true && hat_entschuldigung == false && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Red);
					}


					// Krankmeldung mit Entschuldigung, nötiges Attest fehlt
					if (prüfen_St1 && hat_entschuldigung && attest_abgegeben == false)
					{
						// Every excused lesson without a handed-in attest reaches this branch,
						// including befreit, beurlaubt and entschuldigt alone.
						ergebnis = new Stundenanzeige("X", Color.Yellow);
					}




					// Alle Stunden die erledigt sind.
					// Z.b. Absenzen die nicht entschuldigbar sind und mit einem Attest versehen sind.

					if ((prüfen_St1 && hat_entschuldigung && attest_abgegeben) || (prüfen_St1 && hat_entschuldigung && attest_vorhanden))
					{
						// Checked after yellow, so attest_vorhanden turns a yellow lesson green.
						ergebnis = new Stundenanzeige("X", Color.Green);
					}


					if (krankmeldung_heute)
					{
						// Applied last, so it overrides every other colour.
						ergebnis = new Stundenanzeige("X", Color.Cyan);
					}






				}
				catch (Exception e)
				{
					// Errors are only logged and the getter still returns a value, so erledigt and
					// MIBE_unentschuldigt never see the exception.
					logger.Error(e.ToString());
				}


				return ergebnis;

			}
		}




		/// <summary>
		/// Lesson 2. The loop and colour order are the same as in s1, using the a.s2 flag of each
		/// absence. Each read rescans all absences.
		/// </summary>
		public Stundenanzeige s2
		{
			get
			{

				Stundenanzeige ergebnis;
				if (Absenzen.Any(a => a.s1)) ergebnis = new Stundenanzeige("X", Color.White);
				else ergebnis = new Stundenanzeige(string.Empty, Color.White);


				try
				{
					// Auswerten

					bool hat_entschuldigung = false;				// wird für jeden Tag neu zurückgesetzt
					bool prüfen_St1 = false;                        // wird für jeden Tag neu zurückgesetzt
																	// Attestpflicht bleibt für den ganzen Tag stehen, wenn eine Absenz attestpflichtig ist und eine nichtattestpflichtig ist.
					bool attest_vorhanden = false;                  // wird für jeden Tag neu zurückgesetzt

					bool krankmeldung_heute = false;

					bool attest_abgegeben = false;

					// Prüfen, ob ein Schüler eine meldepflichtige Krankmeldung hat




					foreach (var a in Absenzen)
					{


						if (a.Art == Absenzenart.KS)
						{
							// wenn heute eine meldepflichtige Krankmeldung vorliegt, wird die Box cyan
							if (a.datum_krank.Date == DateTime.Now.Date)
							{
								krankmeldung_heute = true;
							}

						}

						// Prüfung, ob eine unentschuldigte Fehlzeit an dem Tag vorlag
						if (a.Art == Absenzenart.fehlt && a.s2)
						{
							prüfen_St1 = true;
						}


						if (a.Art == Absenzenart.befreit && a.s2)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}


						if (a.Art == Absenzenart.beurlaubt && a.s2)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}



						if (a.Art == Absenzenart.entschuldigt && a.s2)
						{
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}



						if (a.Art == Absenzenart.SE && a.s2)
						{

							if (!a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = true;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.SE && a.s2)
						{

							if (a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = false;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.Attest && a.s2)
						{
							attest_vorhanden = true;
							attest_abgegeben = true;
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}
					}





					ergebnis = new Stundenanzeige(string.Empty, Color.White);


					if (!prüfen_St1)
					{
						ergebnis = new Stundenanzeige(string.Empty, Color.White);
					}

					// Unerledigte Absenzen
					//Absenz die nicht entschuldigbar sind und auch nicht entschuldigbar sind
					if (prüfen_St1 == true && hat_entschuldigung == false && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Red);
					}


					// Krankmeldung mit Entschuldigung, nötiges Attest fehlt
					if (prüfen_St1 && hat_entschuldigung && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Yellow);
					}




					// Alle Stunden die erledigt sind.
					// Z.b. Absenzen die nicht entschuldigbar sind und mit einem Attest versehen sind.

					if ((prüfen_St1 && hat_entschuldigung && attest_abgegeben) || (prüfen_St1 && hat_entschuldigung && attest_vorhanden))
					{
						ergebnis = new Stundenanzeige("X", Color.Green);
					}


					if (krankmeldung_heute)
					{
						ergebnis = new Stundenanzeige("X", Color.Cyan);
					}






				}
				catch (Exception e)
				{
					logger.Error(e.ToString());
				}


				return ergebnis;

			}
		}





		/// <summary>
		/// Lesson 3. The loop and colour order are the same as in s1, using a.s3. A KS absence
		/// dated today makes this lesson cyan as well.
		/// </summary>
		public Stundenanzeige s3
		{
			get
			{

				Stundenanzeige ergebnis;
				if (Absenzen.Any(a => a.s1)) ergebnis = new Stundenanzeige("X", Color.White);
				else ergebnis = new Stundenanzeige(string.Empty, Color.White);


				try
				{
					// Auswerten

					bool hat_entschuldigung = false;				// wird für jeden Tag neu zurückgesetzt
					bool prüfen_St1 = false;                        // wird für jeden Tag neu zurückgesetzt
																	// Attestpflicht bleibt für den ganzen Tag stehen, wenn eine Absenz attestpflichtig ist und eine nichtattestpflichtig ist.
					bool attest_vorhanden = false;                  // wird für jeden Tag neu zurückgesetzt

					bool krankmeldung_heute = false;

					bool attest_abgegeben = false;

					// Prüfen, ob ein Schüler eine meldepflichtige Krankmeldung hat




					foreach (var a in Absenzen)
					{


						if (a.Art == Absenzenart.KS)
						{
							// wenn heute eine meldepflichtige Krankmeldung vorliegt, wird die Box cyan
							if (a.datum_krank.Date == DateTime.Now.Date)
							{
								krankmeldung_heute = true;
							}

						}

						// Prüfung, ob eine unentschuldigte Fehlzeit an dem Tag vorlag
						if (a.Art == Absenzenart.fehlt && a.s3)
						{
							prüfen_St1 = true;
						}


						if (a.Art == Absenzenart.befreit && a.s3)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}


						if (a.Art == Absenzenart.beurlaubt && a.s3)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}



						if (a.Art == Absenzenart.entschuldigt && a.s3)
						{
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}



						if (a.Art == Absenzenart.SE && a.s3)
						{

							if (!a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = true;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.SE && a.s3)
						{

							if (a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = false;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.Attest && a.s3)
						{
							attest_vorhanden = true;
							attest_abgegeben = true;
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}
					}





					ergebnis = new Stundenanzeige(string.Empty, Color.White);


					if (!prüfen_St1)
					{
						ergebnis = new Stundenanzeige(string.Empty, Color.White);
					}

					// Unerledigte Absenzen
					//Absenz die nicht entschuldigbar sind und auch nicht entschuldigbar sind
					if (prüfen_St1 == true && hat_entschuldigung == false && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Red);
					}


					// Krankmeldung mit Entschuldigung, nötiges Attest fehlt
					if (prüfen_St1 && hat_entschuldigung && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Yellow);
					}




					// Alle Stunden die erledigt sind.
					// Z.b. Absenzen die nicht entschuldigbar sind und mit einem Attest versehen sind.

					if ((prüfen_St1 && hat_entschuldigung && attest_abgegeben) || (prüfen_St1 && hat_entschuldigung && attest_vorhanden))
					{
						ergebnis = new Stundenanzeige("X", Color.Green);
					}


					if (krankmeldung_heute)
					{
						ergebnis = new Stundenanzeige("X", Color.Cyan);
					}






				}
				catch (Exception e)
				{
					logger.Error(e.ToString());
				}


				return ergebnis;

			}
		}





		/// <summary>
		/// Lesson 4. The loop and colour order are the same as in s1, using a.s4. The list order of
		/// SE and Attest absences affects the result here too.
		/// </summary>
		public Stundenanzeige s4
		{
			get
			{

				Stundenanzeige ergebnis;
				if (Absenzen.Any(a => a.s1)) ergebnis = new Stundenanzeige("X", Color.White);
				else ergebnis = new Stundenanzeige(string.Empty, Color.White);


				try
				{
					// Auswerten

					bool hat_entschuldigung = false;				// wird für jeden Tag neu zurückgesetzt
					bool prüfen_St1 = false;                        // wird für jeden Tag neu zurückgesetzt
																	// Attestpflicht bleibt für den ganzen Tag stehen, wenn eine Absenz attestpflichtig ist und eine nichtattestpflichtig ist.
					bool attest_vorhanden = false;                  // wird für jeden Tag neu zurückgesetzt

					bool krankmeldung_heute = false;

					bool attest_abgegeben = false;

					// Prüfen, ob ein Schüler eine meldepflichtige Krankmeldung hat




					foreach (var a in Absenzen)
					{


						if (a.Art == Absenzenart.KS)
						{
							// wenn heute eine meldepflichtige Krankmeldung vorliegt, wird die Box cyan
							if (a.datum_krank.Date == DateTime.Now.Date)
							{
								krankmeldung_heute = true;
							}

						}

						// Prüfung, ob eine unentschuldigte Fehlzeit an dem Tag vorlag
						if (a.Art == Absenzenart.fehlt && a.s4)
						{
							prüfen_St1 = true;
						}


						if (a.Art == Absenzenart.befreit && a.s4)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}


						if (a.Art == Absenzenart.beurlaubt && a.s4)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}



						if (a.Art == Absenzenart.entschuldigt && a.s4)
						{
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}



						if (a.Art == Absenzenart.SE && a.s4)
						{

							if (!a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = true;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.SE && a.s4)
						{

							if (a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = false;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.Attest && a.s4)
						{
							attest_vorhanden = true;
							attest_abgegeben = true;
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}
					}





					ergebnis = new Stundenanzeige(string.Empty, Color.White);


					if (!prüfen_St1)
					{
						ergebnis = new Stundenanzeige(string.Empty, Color.White);
					}

					// Unerledigte Absenzen
					//Absenz die nicht entschuldigbar sind und auch nicht entschuldigbar sind
					if (prüfen_St1 == true && hat_entschuldigung == false && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Red);
					}


					// Krankmeldung mit Entschuldigung, nötiges Attest fehlt
					if (prüfen_St1 && hat_entschuldigung && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Yellow);
					}




					// Alle Stunden die erledigt sind.
					// Z.b. Absenzen die nicht entschuldigbar sind und mit einem Attest versehen sind.

					if ((prüfen_St1 && hat_entschuldigung && attest_abgegeben) || (prüfen_St1 && hat_entschuldigung && attest_vorhanden))
					{
						ergebnis = new Stundenanzeige("X", Color.Green);
					}


					if (krankmeldung_heute)
					{
						ergebnis = new Stundenanzeige("X", Color.Cyan);
					}






				}
				catch (Exception e)
				{
					logger.Error(e.ToString());
				}


				return ergebnis;

			}
		}
		/// <summary>
		/// Lesson 5. The loop and colour order are the same as in s1, using a.s5. Each read rescans
		/// all absences.
		/// </summary>
		public Stundenanzeige s5
		{
			get
			{

				Stundenanzeige ergebnis;
				if (Absenzen.Any(a => a.s1)) ergebnis = new Stundenanzeige("X", Color.White);
				else ergebnis = new Stundenanzeige(string.Empty, Color.White);


				try
				{
					// Auswerten

					bool hat_entschuldigung = false;				// wird für jeden Tag neu zurückgesetzt
					bool prüfen_St1 = false;                        // wird für jeden Tag neu zurückgesetzt
																	// Attestpflicht bleibt für den ganzen Tag stehen, wenn eine Absenz attestpflichtig ist und eine nichtattestpflichtig ist.
					bool attest_vorhanden = false;                  // wird für jeden Tag neu zurückgesetzt

					bool krankmeldung_heute = false;

					bool attest_abgegeben = false;

					// Prüfen, ob ein Schüler eine meldepflichtige Krankmeldung hat




					foreach (var a in Absenzen)
					{


						if (a.Art == Absenzenart.KS)
						{
							// wenn heute eine meldepflichtige Krankmeldung vorliegt, wird die Box cyan
							if (a.datum_krank.Date == DateTime.Now.Date)
							{
								krankmeldung_heute = true;
							}

						}

						// Prüfung, ob eine unentschuldigte Fehlzeit an dem Tag vorlag
						if (a.Art == Absenzenart.fehlt && a.s5)
						{
							prüfen_St1 = true;
						}


						if (a.Art == Absenzenart.befreit && a.s5)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}


						if (a.Art == Absenzenart.beurlaubt && a.s5)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}



						if (a.Art == Absenzenart.entschuldigt && a.s5)
						{
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}



						if (a.Art == Absenzenart.SE && a.s5)
						{

							if (!a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = true;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.SE && a.s5)
						{

							if (a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = false;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.Attest && a.s5)
						{
							attest_vorhanden = true;
							attest_abgegeben = true;
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}
					}





					ergebnis = new Stundenanzeige(string.Empty, Color.White);


					if (!prüfen_St1)
					{
						ergebnis = new Stundenanzeige(string.Empty, Color.White);
					}

					// Unerledigte Absenzen
					//Absenz die nicht entschuldigbar sind und auch nicht entschuldigbar sind
					if (prüfen_St1 == true && hat_entschuldigung == false && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Red);
					}


					// Krankmeldung mit Entschuldigung, nötiges Attest fehlt
					if (prüfen_St1 && hat_entschuldigung && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Yellow);
					}




					// Alle Stunden die erledigt sind.
					// Z.b. Absenzen die nicht entschuldigbar sind und mit einem Attest versehen sind.

					if ((prüfen_St1 && hat_entschuldigung && attest_abgegeben) || (prüfen_St1 && hat_entschuldigung && attest_vorhanden))
					{
						ergebnis = new Stundenanzeige("X", Color.Green);
					}


					if (krankmeldung_heute)
					{
						ergebnis = new Stundenanzeige("X", Color.Cyan);
					}






				}
				catch (Exception e)
				{
					logger.Error(e.ToString());
				}


				return ergebnis;

			}
		}
		/// <summary>
		/// Lesson 6. The loop and colour order are the same as in s1, using a.s6. A KS absence
		/// dated today makes this lesson cyan as well.
		/// </summary>
		public Stundenanzeige s6
		{
			get
			{

				Stundenanzeige ergebnis;
				if (Absenzen.Any(a => a.s1)) ergebnis = new Stundenanzeige("X", Color.White);
				else ergebnis = new Stundenanzeige(string.Empty, Color.White);


				try
				{
					// Auswerten

					bool hat_entschuldigung = false;				// wird für jeden Tag neu zurückgesetzt
					bool prüfen_St1 = false;                        // wird für jeden Tag neu zurückgesetzt
																	// Attestpflicht bleibt für den ganzen Tag stehen, wenn eine Absenz attestpflichtig ist und eine nichtattestpflichtig ist.
					bool attest_vorhanden = false;                  // wird für jeden Tag neu zurückgesetzt

					bool krankmeldung_heute = false;

					bool attest_abgegeben = false;

					// Prüfen, ob ein Schüler eine meldepflichtige Krankmeldung hat




					foreach (var a in Absenzen)
					{


						if (a.Art == Absenzenart.KS)
						{
							// wenn heute eine meldepflichtige Krankmeldung vorliegt, wird die Box cyan
							if (a.datum_krank.Date == DateTime.Now.Date)
							{
								krankmeldung_heute = true;
							}

						}

						// Prüfung, ob eine unentschuldigte Fehlzeit an dem Tag vorlag
						if (a.Art == Absenzenart.fehlt && a.s6)
						{
							prüfen_St1 = true;
						}


						if (a.Art == Absenzenart.befreit && a.s6)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}


						if (a.Art == Absenzenart.beurlaubt && a.s6)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}



						if (a.Art == Absenzenart.entschuldigt && a.s6)
						{
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}



						if (a.Art == Absenzenart.SE && a.s6)
						{

							if (!a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = true;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.SE && a.s6)
						{

							if (a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = false;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.Attest && a.s6)
						{
							attest_vorhanden = true;
							attest_abgegeben = true;
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}
					}





					ergebnis = new Stundenanzeige(string.Empty, Color.White);


					if (!prüfen_St1)
					{
						ergebnis = new Stundenanzeige(string.Empty, Color.White);
					}

					// Unerledigte Absenzen
					//Absenz die nicht entschuldigbar sind und auch nicht entschuldigbar sind
					if (prüfen_St1 == true && hat_entschuldigung == false && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Red);
					}


					// Krankmeldung mit Entschuldigung, nötiges Attest fehlt
					if (prüfen_St1 && hat_entschuldigung && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Yellow);
					}




					// Alle Stunden die erledigt sind.
					// Z.b. Absenzen die nicht entschuldigbar sind und mit einem Attest versehen sind.

					if ((prüfen_St1 && hat_entschuldigung && attest_abgegeben) || (prüfen_St1 && hat_entschuldigung && attest_vorhanden))
					{
						ergebnis = new Stundenanzeige("X", Color.Green);
					}


					if (krankmeldung_heute)
					{
						ergebnis = new Stundenanzeige("X", Color.Cyan);
					}






				}
				catch (Exception e)
				{
					logger.Error(e.ToString());
				}


				return ergebnis;

			}
		}
		/// <summary>
		/// Lesson 7. The loop and colour order are the same as in s1, using a.s7. The list order of
		/// SE and Attest absences affects the result here too.
		/// </summary>
		public Stundenanzeige s7
		{
			get
			{

				Stundenanzeige ergebnis;
				if (Absenzen.Any(a => a.s1)) ergebnis = new Stundenanzeige("X", Color.White);
				else ergebnis = new Stundenanzeige(string.Empty, Color.White);


				try
				{
					// Auswerten

					bool hat_entschuldigung = false;				// wird für jeden Tag neu zurückgesetzt
					bool prüfen_St1 = false;                        // wird für jeden Tag neu zurückgesetzt
																	// Attestpflicht bleibt für den ganzen Tag stehen, wenn eine Absenz attestpflichtig ist und eine nichtattestpflichtig ist.
					bool attest_vorhanden = false;                  // wird für jeden Tag neu zurückgesetzt

					bool krankmeldung_heute = false;

					bool attest_abgegeben = false;

					// Prüfen, ob ein Schüler eine meldepflichtige Krankmeldung hat




					foreach (var a in Absenzen)
					{


						if (a.Art == Absenzenart.KS)
						{
							// wenn heute eine meldepflichtige Krankmeldung vorliegt, wird die Box cyan
							if (a.datum_krank.Date == DateTime.Now.Date)
							{
								krankmeldung_heute = true;
							}

						}

						// Prüfung, ob eine unentschuldigte Fehlzeit an dem Tag vorlag
						if (a.Art == Absenzenart.fehlt && a.s7)
						{
							prüfen_St1 = true;
						}


						if (a.Art == Absenzenart.befreit && a.s7)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}


						if (a.Art == Absenzenart.beurlaubt && a.s7)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}



						if (a.Art == Absenzenart.entschuldigt && a.s7)
						{
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}



						if (a.Art == Absenzenart.SE && a.s7)
						{

							if (!a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = true;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.SE && a.s7)
						{

							if (a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = false;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.Attest && a.s7)
						{
							attest_vorhanden = true;
							attest_abgegeben = true;
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}
					}





					ergebnis = new Stundenanzeige(string.Empty, Color.White);


					if (!prüfen_St1)
					{
						ergebnis = new Stundenanzeige(string.Empty, Color.White);
					}

					// Unerledigte Absenzen
					//Absenz die nicht entschuldigbar sind und auch nicht entschuldigbar sind
					if (prüfen_St1 == true && hat_entschuldigung == false && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Red);
					}


					// Krankmeldung mit Entschuldigung, nötiges Attest fehlt
					if (prüfen_St1 && hat_entschuldigung && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Yellow);
					}




					// Alle Stunden die erledigt sind.
					// Z.b. Absenzen die nicht entschuldigbar sind und mit einem Attest versehen sind.

					if ((prüfen_St1 && hat_entschuldigung && attest_abgegeben) || (prüfen_St1 && hat_entschuldigung && attest_vorhanden))
					{
						ergebnis = new Stundenanzeige("X", Color.Green);
					}


					if (krankmeldung_heute)
					{
						ergebnis = new Stundenanzeige("X", Color.Cyan);
					}






				}
				catch (Exception e)
				{
					logger.Error(e.ToString());
				}


				return ergebnis;

			}
		}
		/// <summary>
		/// Lesson 8. The loop and colour order are the same as in s1, using a.s8. Each read rescans
		/// all absences.
		/// </summary>
		public Stundenanzeige s8
		{
			get
			{

				Stundenanzeige ergebnis;
				if (Absenzen.Any(a => a.s1)) ergebnis = new Stundenanzeige("X", Color.White);
				else ergebnis = new Stundenanzeige(string.Empty, Color.White);


				try
				{
					// Auswerten

					bool hat_entschuldigung = false;				// wird für jeden Tag neu zurückgesetzt
					bool prüfen_St1 = false;                        // wird für jeden Tag neu zurückgesetzt
																	// Attestpflicht bleibt für den ganzen Tag stehen, wenn eine Absenz attestpflichtig ist und eine nichtattestpflichtig ist.
					bool attest_vorhanden = false;                  // wird für jeden Tag neu zurückgesetzt

					bool krankmeldung_heute = false;

					bool attest_abgegeben = false;

					// Prüfen, ob ein Schüler eine meldepflichtige Krankmeldung hat




					foreach (var a in Absenzen)
					{


						if (a.Art == Absenzenart.KS)
						{
							// wenn heute eine meldepflichtige Krankmeldung vorliegt, wird die Box cyan
							if (a.datum_krank.Date == DateTime.Now.Date)
							{
								krankmeldung_heute = true;
							}

						}

						// Prüfung, ob eine unentschuldigte Fehlzeit an dem Tag vorlag
						if (a.Art == Absenzenart.fehlt && a.s8)
						{
							prüfen_St1 = true;
						}


						if (a.Art == Absenzenart.befreit && a.s8)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}


						if (a.Art == Absenzenart.beurlaubt && a.s8)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}



						if (a.Art == Absenzenart.entschuldigt && a.s8)
						{
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}



						if (a.Art == Absenzenart.SE && a.s8)
						{

							if (!a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = true;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.SE && a.s8)
						{

							if (a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = false;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.Attest && a.s8)
						{
							attest_vorhanden = true;
							attest_abgegeben = true;
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}
					}





					ergebnis = new Stundenanzeige(string.Empty, Color.White);


					if (!prüfen_St1)
					{
						ergebnis = new Stundenanzeige(string.Empty, Color.White);
					}

					// Unerledigte Absenzen
					//Absenz die nicht entschuldigbar sind und auch nicht entschuldigbar sind
					if (prüfen_St1 == true && hat_entschuldigung == false && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Red);
					}


					// Krankmeldung mit Entschuldigung, nötiges Attest fehlt
					if (prüfen_St1 && hat_entschuldigung && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Yellow);
					}




					// Alle Stunden die erledigt sind.
					// Z.b. Absenzen die nicht entschuldigbar sind und mit einem Attest versehen sind.

					if ((prüfen_St1 && hat_entschuldigung && attest_abgegeben) || (prüfen_St1 && hat_entschuldigung && attest_vorhanden))
					{
						ergebnis = new Stundenanzeige("X", Color.Green);
					}


					if (krankmeldung_heute)
					{
						ergebnis = new Stundenanzeige("X", Color.Cyan);
					}






				}
				catch (Exception e)
				{
					logger.Error(e.ToString());
				}


				return ergebnis;

			}
		}
		/// <summary>
		/// Lesson 9. The loop and colour order are the same as in s1, using a.s9. A KS absence
		/// dated today makes this lesson cyan as well.
		/// </summary>
		public Stundenanzeige s9
		{
			get
			{

				Stundenanzeige ergebnis;
				if (Absenzen.Any(a => a.s1)) ergebnis = new Stundenanzeige("X", Color.White);
				else ergebnis = new Stundenanzeige(string.Empty, Color.White);


				try
				{
					// Auswerten

					bool hat_entschuldigung = false;				// wird für jeden Tag neu zurückgesetzt
					bool prüfen_St1 = false;                        // wird für jeden Tag neu zurückgesetzt
																	// Attestpflicht bleibt für den ganzen Tag stehen, wenn eine Absenz attestpflichtig ist und eine nichtattestpflichtig ist.
					bool attest_vorhanden = false;                  // wird für jeden Tag neu zurückgesetzt

					bool krankmeldung_heute = false;

					bool attest_abgegeben = false;

					// Prüfen, ob ein Schüler eine meldepflichtige Krankmeldung hat




					foreach (var a in Absenzen)
					{


						if (a.Art == Absenzenart.KS)
						{
							// wenn heute eine meldepflichtige Krankmeldung vorliegt, wird die Box cyan
							if (a.datum_krank.Date == DateTime.Now.Date)
							{
								krankmeldung_heute = true;
							}

						}

						// Prüfung, ob eine unentschuldigte Fehlzeit an dem Tag vorlag
						if (a.Art == Absenzenart.fehlt && a.s9)
						{
							prüfen_St1 = true;
						}


						if (a.Art == Absenzenart.befreit && a.s9)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}


						if (a.Art == Absenzenart.beurlaubt && a.s9)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}



						if (a.Art == Absenzenart.entschuldigt && a.s9)
						{
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}



						if (a.Art == Absenzenart.SE && a.s9)
						{

							if (!a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = true;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.SE && a.s9)
						{

							if (a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = false;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.Attest && a.s9)
						{
							attest_vorhanden = true;
							attest_abgegeben = true;
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}
					}





					ergebnis = new Stundenanzeige(string.Empty, Color.White);


					if (!prüfen_St1)
					{
						ergebnis = new Stundenanzeige(string.Empty, Color.White);
					}

					// Unerledigte Absenzen
					//Absenz die nicht entschuldigbar sind und auch nicht entschuldigbar sind
					if (prüfen_St1 == true && hat_entschuldigung == false && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Red);
					}


					// Krankmeldung mit Entschuldigung, nötiges Attest fehlt
					if (prüfen_St1 && hat_entschuldigung && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Yellow);
					}




					// Alle Stunden die erledigt sind.
					// Z.b. Absenzen die nicht entschuldigbar sind und mit einem Attest versehen sind.

					if ((prüfen_St1 && hat_entschuldigung && attest_abgegeben) || (prüfen_St1 && hat_entschuldigung && attest_vorhanden))
					{
						ergebnis = new Stundenanzeige("X", Color.Green);
					}


					if (krankmeldung_heute)
					{
						ergebnis = new Stundenanzeige("X", Color.Cyan);
					}






				}
				catch (Exception e)
				{
					logger.Error(e.ToString());
				}


				return ergebnis;

			}
		}
		/// <summary>
		/// Lesson 10. The loop and colour order are the same as in s1, using a.s10. The list order
		/// of SE and Attest absences affects the result here too.
		/// </summary>
		public Stundenanzeige s10
		{
			get
			{

				Stundenanzeige ergebnis;
				if (Absenzen.Any(a => a.s1)) ergebnis = new Stundenanzeige("X", Color.White);
				else ergebnis = new Stundenanzeige(string.Empty, Color.White);


				try
				{
					// Auswerten

					bool hat_entschuldigung = false;				// wird für jeden Tag neu zurückgesetzt
					bool prüfen_St1 = false;                        // wird für jeden Tag neu zurückgesetzt
																	// Attestpflicht bleibt für den ganzen Tag stehen, wenn eine Absenz attestpflichtig ist und eine nichtattestpflichtig ist.
					bool attest_vorhanden = false;                  // wird für jeden Tag neu zurückgesetzt

					bool krankmeldung_heute = false;

					bool attest_abgegeben = false;

					// Prüfen, ob ein Schüler eine meldepflichtige Krankmeldung hat




					foreach (var a in Absenzen)
					{


						if (a.Art == Absenzenart.KS)
						{
							// wenn heute eine meldepflichtige Krankmeldung vorliegt, wird die Box cyan
							if (a.datum_krank.Date == DateTime.Now.Date)
							{
								krankmeldung_heute = true;
							}

						}

						// Prüfung, ob eine unentschuldigte Fehlzeit an dem Tag vorlag
						if (a.Art == Absenzenart.fehlt && a.s10)
						{
							prüfen_St1 = true;
						}


						if (a.Art == Absenzenart.befreit && a.s10)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}


						if (a.Art == Absenzenart.beurlaubt && a.s10)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}



						if (a.Art == Absenzenart.entschuldigt && a.s10)
						{
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}



						if (a.Art == Absenzenart.SE && a.s10)
						{

							if (!a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = true;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.SE && a.s10)
						{

							if (a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = false;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.Attest && a.s10)
						{
							attest_vorhanden = true;
							attest_abgegeben = true;
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}
					}





					ergebnis = new Stundenanzeige(string.Empty, Color.White);


					if (!prüfen_St1)
					{
						ergebnis = new Stundenanzeige(string.Empty, Color.White);
					}

					// Unerledigte Absenzen
					//Absenz die nicht entschuldigbar sind und auch nicht entschuldigbar sind
					if (prüfen_St1 == true && hat_entschuldigung == false && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Red);
					}


					// Krankmeldung mit Entschuldigung, nötiges Attest fehlt
					if (prüfen_St1 && hat_entschuldigung && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Yellow);
					}




					// Alle Stunden die erledigt sind.
					// Z.b. Absenzen die nicht entschuldigbar sind und mit einem Attest versehen sind.

					if ((prüfen_St1 && hat_entschuldigung && attest_abgegeben) || (prüfen_St1 && hat_entschuldigung && attest_vorhanden))
					{
						ergebnis = new Stundenanzeige("X", Color.Green);
					}


					if (krankmeldung_heute)
					{
						ergebnis = new Stundenanzeige("X", Color.Cyan);
					}






				}
				catch (Exception e)
				{
					logger.Error(e.ToString());
				}


				return ergebnis;

			}
		}
		/// <summary>
		/// Lesson 11. The loop and colour order are the same as in s1, using a.s11. Each read
		/// rescans all absences.
		/// </summary>
		public Stundenanzeige s11
		{
			get
			{

				Stundenanzeige ergebnis;
				if (Absenzen.Any(a => a.s1)) ergebnis = new Stundenanzeige("X", Color.White);
				else ergebnis = new Stundenanzeige(string.Empty, Color.White);


				try
				{
					// Auswerten

					bool hat_entschuldigung = false;				// wird für jeden Tag neu zurückgesetzt
					bool prüfen_St1 = false;                        // wird für jeden Tag neu zurückgesetzt
																	// Attestpflicht bleibt für den ganzen Tag stehen, wenn eine Absenz attestpflichtig ist und eine nichtattestpflichtig ist.
					bool attest_vorhanden = false;                  // wird für jeden Tag neu zurückgesetzt

					bool krankmeldung_heute = false;

					bool attest_abgegeben = false;

					// Prüfen, ob ein Schüler eine meldepflichtige Krankmeldung hat




					foreach (var a in Absenzen)
					{


						if (a.Art == Absenzenart.KS)
						{
							// wenn heute eine meldepflichtige Krankmeldung vorliegt, wird die Box cyan
							if (a.datum_krank.Date == DateTime.Now.Date)
							{
								krankmeldung_heute = true;
							}

						}

						// Prüfung, ob eine unentschuldigte Fehlzeit an dem Tag vorlag
						if (a.Art == Absenzenart.fehlt && a.s11)
						{
							prüfen_St1 = true;
						}


						if (a.Art == Absenzenart.befreit && a.s11)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}


						if (a.Art == Absenzenart.beurlaubt && a.s11)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}



						if (a.Art == Absenzenart.entschuldigt && a.s11)
						{
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}



						if (a.Art == Absenzenart.SE && a.s11)
						{

							if (!a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = true;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.SE && a.s11)
						{

							if (a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = false;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.Attest && a.s11)
						{
							attest_vorhanden = true;
							attest_abgegeben = true;
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}
					}





					ergebnis = new Stundenanzeige(string.Empty, Color.White);


					if (!prüfen_St1)
					{
						ergebnis = new Stundenanzeige(string.Empty, Color.White);
					}

					// Unerledigte Absenzen
					//Absenz die nicht entschuldigbar sind und auch nicht entschuldigbar sind
					if (prüfen_St1 == true && hat_entschuldigung == false && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Red);
					}


					// Krankmeldung mit Entschuldigung, nötiges Attest fehlt
					if (prüfen_St1 && hat_entschuldigung && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Yellow);
					}




					// Alle Stunden die erledigt sind.
					// Z.b. Absenzen die nicht entschuldigbar sind und mit einem Attest versehen sind.

					if ((prüfen_St1 && hat_entschuldigung && attest_abgegeben) || (prüfen_St1 && hat_entschuldigung && attest_vorhanden))
					{
						ergebnis = new Stundenanzeige("X", Color.Green);
					}


					if (krankmeldung_heute)
					{
						ergebnis = new Stundenanzeige("X", Color.Cyan);
					}






				}
				catch (Exception e)
				{
					logger.Error(e.ToString());
				}


				return ergebnis;

			}
		}
		/// <summary>
		/// Lesson 12. The loop and colour order are the same as in s1, using a.s12. A KS absence
		/// dated today makes this lesson cyan as well.
		/// </summary>
		public Stundenanzeige s12
		{
			get
			{

				Stundenanzeige ergebnis;
				if (Absenzen.Any(a => a.s1)) ergebnis = new Stundenanzeige("X", Color.White);
				else ergebnis = new Stundenanzeige(string.Empty, Color.White);


				try
				{
					// Auswerten

					bool hat_entschuldigung = false;				// wird für jeden Tag neu zurückgesetzt
					bool prüfen_St1 = false;                        // wird für jeden Tag neu zurückgesetzt
																	// Attestpflicht bleibt für den ganzen Tag stehen, wenn eine Absenz attestpflichtig ist und eine nichtattestpflichtig ist.
					bool attest_vorhanden = false;                  // wird für jeden Tag neu zurückgesetzt

					bool krankmeldung_heute = false;

					bool attest_abgegeben = false;

					// Prüfen, ob ein Schüler eine meldepflichtige Krankmeldung hat




					foreach (var a in Absenzen)
					{


						if (a.Art == Absenzenart.KS)
						{
							// wenn heute eine meldepflichtige Krankmeldung vorliegt, wird die Box cyan
							if (a.datum_krank.Date == DateTime.Now.Date)
							{
								krankmeldung_heute = true;
							}

						}

						// Prüfung, ob eine unentschuldigte Fehlzeit an dem Tag vorlag
						if (a.Art == Absenzenart.fehlt && a.s12)
						{
							prüfen_St1 = true;
						}


						if (a.Art == Absenzenart.befreit && a.s12)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}


						if (a.Art == Absenzenart.beurlaubt && a.s12)
						{
							prüfen_St1 = true;
							hat_entschuldigung = true;
						}



						if (a.Art == Absenzenart.entschuldigt && a.s12)
						{
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}



						if (a.Art == Absenzenart.SE && a.s12)
						{

							if (!a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = true;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.SE && a.s12)
						{

							if (a.Schueler.hat_Attestpflicht(a.datum_krank.Date))
							{
								attest_abgegeben = false;
								prüfen_St1 = true;
								hat_entschuldigung = true;
							}
						}


						if (a.Art == Absenzenart.Attest && a.s12)
						{
							attest_vorhanden = true;
							attest_abgegeben = true;
							hat_entschuldigung = true;
							prüfen_St1 = true;
						}
					}





					ergebnis = new Stundenanzeige(string.Empty, Color.White);


					if (!prüfen_St1)
					{
						ergebnis = new Stundenanzeige(string.Empty, Color.White);
					}

					// Unerledigte Absenzen
					//Absenz die nicht entschuldigbar sind und auch nicht entschuldigbar sind
					if (prüfen_St1 == true && hat_entschuldigung == false && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Red);
					}


					// Krankmeldung mit Entschuldigung, nötiges Attest fehlt
					if (prüfen_St1 && hat_entschuldigung && attest_abgegeben == false)
					{
						ergebnis = new Stundenanzeige("X", Color.Yellow);
					}




					// Alle Stunden die erledigt sind.
					// Z.b. Absenzen die nicht entschuldigbar sind und mit einem Attest versehen sind.

					if ((prüfen_St1 && hat_entschuldigung && attest_abgegeben) || (prüfen_St1 && hat_entschuldigung && attest_vorhanden))
					{
						ergebnis = new Stundenanzeige("X", Color.Green);
					}


					if (krankmeldung_heute)
					{
						ergebnis = new Stundenanzeige("X", Color.Cyan);
					}






				}
				catch (Exception e)
				{
					logger.Error(e.ToString());
				}


				return ergebnis;

			}
		}



		/// <summary>
		/// Datum tolerates null and Hashtags logs the error. The lesson getters, Infos, krank_bis
		/// and LetzterBearbeiter enumerate the list directly and throw on null.
		/// </summary>
		public List<Absenz> Absenzen { get; set; }





		public int LetzterBearbeiter
		{
			get
			{
				// First throws InvalidOperationException on an empty list. With equal DatumInfo
				// values the earliest entry in list order wins, because OrderByDescending is
				// stable.
				return Absenzen.OrderByDescending(x => x.DatumInfo).First().Bearbeitet_durch_id;
			}

		}


	}
}
