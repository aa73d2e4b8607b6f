/*
 * Derives display and status values for one student's absences on a single day. Every value is
 * computed again on each read from the Absenzen list and the linked Schueler; nothing is cached.
 * The day's date comes from the first absence. That date drives the same-day Nachforschungen
 * filter, the attest checks and krank_bis. The lesson colours s1 to s12 from the partial class
 * feed erledigt, OK and MIBE_unentschuldigt, so each read of those re-evaluates every lesson.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using NLog;

namespace SABS2.Entities
{
	public partial class Tagesabsenz
	{
		

		public string Klasse
		{
			get
			{
				return this.Schueler.Klasse.Klassenbezeichnung;
			}

		}


		public string JGS
		{
			get
			{
				return this.Schueler.Klasse.Jahrgangsstufe;
			}

		}
		public string VollerName
		{
			get
			{
				return this.Schueler.VollerName;
			}

		}


		public List<string> Hashtags
		{
			get
			{
				var hashtags = new List<string>();

				// Distinct uses the default case-sensitive string comparison, so "#Test" and
				// "#test" both survive; only the sort ignores case. If an absence throws, the
				// error is logged and the tags collected up to that point are returned.
				try
				{
					// schreibe alle Hashtags aus den Absenzen in eine Liste, die aber noch Doppelte enthält
					foreach (var a in Absenzen)
					{
						hashtags.AddRange(a.Hashtags);
					}

					// Entferne Doppelte
					hashtags = hashtags.Distinct().ToList();

					// Sortiere nach Alphabet
					hashtags = hashtags.OrderBy(a => a.ToLower()).ToList();

				}
				catch (Exception e)
				{
					logger.Error(e.ToString());
				}
				

				return hashtags;
			}


		}



		public string Infos
		{
			get
			{
				string result = string.Empty;

				// Absenzen

				var erg_Absenzen = Absenzen.OrderBy(a => a.DatumInfo).ToList();

				foreach (var a in erg_Absenzen)
				{
					// The first line gets no leading newline, but later lines and every
					// Nachforschung line do. With no absences, the text therefore starts with a
					// line break.
					if (result == string.Empty)
					{
						result += a.DatumInfo.ToShortDateString() + " " + a.DatumInfo.ToShortTimeString()  + " "+ a.Art.ToString() + ": " + a.Bemerkung;
					}
					else
					{
						result += Environment.NewLine + a.DatumInfo.ToShortDateString() + " " + a.DatumInfo.ToShortTimeString() + " "+ a.Art.ToString() + ": " + a.Bemerkung;

					}
					


				}



				// Nachforschungen für den aktuellen Tag

				var nachforschungen = Schueler.Nachforschungen.ToList();

				// Compares with Datum, which is DateTime.MinValue when there are no absences. In
				// that case only Nachforschungen dated on that minimum day match.
				var nachforschungen_aktueller_Tag = nachforschungen.Where(n => n.Zeitpunkt.Date == Datum.Date);

				var erg = nachforschungen_aktueller_Tag.OrderBy(n => n.Zeitpunkt.TimeOfDay);


				foreach (var a in erg)
				{
									
					result += Environment.NewLine + a.Zeitpunkt.ToShortTimeString() + ": " + a.Info;
					
				}


				// Intern Abwesend (IAW)

				if (InternAbwesend)
				{
					result += Environment.NewLine + "Intern Abwesend";
				}


				return result;


				
			}
		}


		public string Info_mit_Hashtags
		{
			get
			{
				// Hashtags is rebuilt on each access, here twice. With no tags, the list part
				// reads "keine".
				if (Hashtags.Count > 0)
				{
					return Infos + Environment.NewLine + Environment.NewLine + "Hashtags:" + Environment.NewLine + "------------" + Environment.NewLine + string.Join(", ", Hashtags);
				}
				else
				{
					return Infos + Environment.NewLine + Environment.NewLine + "Hashtags:" + Environment.NewLine + "------------" + Environment.NewLine + "keine";
				}

			   
			}
		}



		public string VollerName_mitKlasse
		{
			get
			{
				return this.Schueler.VollerName_mit_Klasse;
			}
		}

		public DateTime Datum
		{
			get
			{
				// Uses the first absence in list order, not the earliest, and keeps its time part;
				// callers compare via .Date. A null or empty list gives DateTime.MinValue.
				if (Absenzen != null)
				{
					if (Absenzen.Count > 0)
					return Absenzen.First().datum_krank;
					else
						return DateTime.MinValue;
				} else
				{
					return DateTime.MinValue;
				}
			}
		}

		static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

		public bool erledigt
		{
			get
			{
				// A lesson counts as done when its text is empty (no evaluated absence) or its
				// colour is green. Red, yellow, cyan or a white X makes the day not done. Each
				// comparison reads a lesson property anew, so each call runs the lesson evaluation
				// 24 times.
				bool ergebnis = true;


				if (s1.Farbe != Color.Green && s1.Text!="") ergebnis = false;
				if (s2.Farbe != Color.Green && s2.Text!="") ergebnis = false;
				if (s3.Farbe != Color.Green && s3.Text != "") ergebnis = false;
				if (s4.Farbe != Color.Green && s4.Text != "") ergebnis = false;
				if (s5.Farbe != Color.Green && s5.Text != "") ergebnis = false;
				if (s6.Farbe != Color.Green && s6.Text != "") ergebnis = false;
				if (s7.Farbe != Color.Green && s7.Text != "") ergebnis = false;
				if (s8.Farbe != Color.Green && s8.Text != "") ergebnis = false;
				if (s9.Farbe != Color.Green && s9.Text != "") ergebnis = false;
				if (s10.Farbe != Color.Green && s10.Text != "") ergebnis = false;
				if (s11.Farbe != Color.Green && s11.Text != "") ergebnis = false;
				if (s12.Farbe != Color.Green && s12.Text != "") ergebnis = false;



				return ergebnis;

			}
		}



		public bool MIBE_unentschuldigt
		{
			get
			{
				// ergebnis turns false once any lesson is red or white, and the inverted value is
				// returned. The result is therefore true when at least one of the 12 lessons is
				// red or white, including lessons with no absence. Example: all lessons green
				// gives false; lesson 5 white gives true. The single | evaluates both sides.
				bool ergebnis = true;


				if (s1.Farbe == Color.Red | s1.Farbe == Color.White) ergebnis = false;
				if (s2.Farbe == Color.Red | s2.Farbe == Color.White) ergebnis = false;
				if (s3.Farbe == Color.Red | s3.Farbe == Color.White) ergebnis = false;
				if (s4.Farbe == Color.Red | s4.Farbe == Color.White) ergebnis = false;
				if (s5.Farbe == Color.Red | s5.Farbe == Color.White) ergebnis = false;
				if (s6.Farbe == Color.Red | s6.Farbe == Color.White) ergebnis = false;
				if (s7.Farbe == Color.Red | s7.Farbe == Color.White) ergebnis = false;
				if (s8.Farbe == Color.Red | s8.Farbe == Color.White) ergebnis = false;
				if (s9.Farbe == Color.Red | s9.Farbe == Color.White) ergebnis = false;
				if (s10.Farbe == Color.Red | s10.Farbe == Color.White) ergebnis = false;
				if (s11.Farbe == Color.Red | s11.Farbe == Color.White) ergebnis = false;
				if (s12.Farbe == Color.Red | s12.Farbe == Color.White) ergebnis = false;



				return !ergebnis;
			}
		}


		public bool MIBE_nicht_rechtzeitig_befreit(int vor_Stunde)
		{
			// Nachweise müssen vor der ersten Stunden bearbeitet werden

			if (Absenzen.Any(a=>a.Art == Absenzenart.befreit) == false) return true;

			// Reached only when at least one befreit absence exists; with none, the method has
			// already returned true.
			bool ergebnis = false;


			// Values outside 1 to 12 hit default, so the method returns true. Example: a befreit
			// absence covering lessons 3 and 4 returns false for vor_Stunde 3 and true for
			// vor_Stunde 1.
			switch (vor_Stunde)
			{
				case 1:
					ergebnis = Absenzen.Any(a => a.Art == Absenzenart.befreit && a.s1);
					break;
				case 2:
					ergebnis = Absenzen.Any(a => a.Art == Absenzenart.befreit && a.s2);
					break;
				case 3:
					ergebnis = Absenzen.Any(a => a.Art == Absenzenart.befreit && a.s3);
					break;
				case 4:
					ergebnis = Absenzen.Any(a => a.Art == Absenzenart.befreit && a.s4);
					break;
				case 5:
					ergebnis = Absenzen.Any(a => a.Art == Absenzenart.befreit && a.s5);
					break;
				case 6:
					ergebnis = Absenzen.Any(a => a.Art == Absenzenart.befreit && a.s6);
					break;
				case 7:
					ergebnis = Absenzen.Any(a => a.Art == Absenzenart.befreit && a.s7);
					break;
				case 8:
					ergebnis = Absenzen.Any(a => a.Art == Absenzenart.befreit && a.s8);
					break;
				case 9:
					ergebnis = Absenzen.Any(a => a.Art == Absenzenart.befreit && a.s9);
					break;
				case 10:
					ergebnis = Absenzen.Any(a => a.Art == Absenzenart.befreit && a.s10);
					break;
				case 11:
					ergebnis = Absenzen.Any(a => a.Art == Absenzenart.befreit && a.s11);
					break;
				case 12:
					ergebnis = Absenzen.Any(a => a.Art == Absenzenart.befreit && a.s12);
					break;

				default:
					ergebnis = false;
					break;

			}



			// Wenn es eine Bef gegeben hat, die vor einer Zeitgrenze lag, dann benötigt es einen in-time-Nachweis.
			return ergebnis==false;
			
		}




		public string OK
		{
			get
			{
				if (erledigt)
				{
					return "X";
				}
				else
				{
					return string.Empty;
				}
			}

		}
		// Schueler hat Attestpflicht
		//------------------------------------------------

		public bool hatAttestpflicht
		{
			get
			{
				// With no absences, Datum is MinValue, and that value is passed to
				// hat_Attestpflicht.
				return Schueler.hat_Attestpflicht(Datum);
			}
		}


		// Attestpflicht für den Tages-Datensatz (z.B. 27.09.2015)

		public string Attestpflicht_Tag
		{
			get
			{
				if (Schueler.hat_Attestpflicht(Datum))
				{
					return "Attestpflicht";
				}
				else
				{
					return string.Empty;
				}
			}
		}


		// Attestpflicht für alle Datensätze (d.h. auch Abwesenheitszeitraum)
		//-------------------------------------------------------------------

		public string Attestpflicht_Gesamt
		{
			get
			{
				// Uses the parameterless overload, so the result is not bound to this day's date.
				if (Schueler.hat_Attestpflicht())
				{
					return "Attestpflicht";
				}
				else
				{
					return string.Empty;
				}
			}
		}

		public string krank_bis
		{
			get
			{
				// Absences whose datum_bis is MinValue count as having no end date and are
				// ignored.
				var liste = Absenzen.Where(a => a.datum_bis != DateTime.MinValue).ToList();

				if (liste.Count > 0)
				{
					DateTime max_datum = liste.Max(a => a.datum_bis);

					// The latest end date is shown only when it falls on a day other than Datum.
					// Example: Datum on the 5th with a latest end on the 8th shows the 8th; an end
					// on the 5th shows nothing.
					if (max_datum.Date != Datum.Date)
					{
						return max_datum.ToShortDateString();
					}
					else
					{
						return string.Empty;
					}


				}
				else
				{
					return string.Empty;
				}


			}
		}




	}
}
