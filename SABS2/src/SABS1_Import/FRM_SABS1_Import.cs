/*
 * Imports absence data from a legacy Access database into the current entity context. The user
 * picks the file, whose path is kept as lbl_Datei's text, and a date range; the import button
 * starts backgroundWorker1, whose DoWork counts the matching rows of the krank, spaet and
 * sanzimmer tables and then reads all three. Spaet and sanzimmer rows become Verspaetung and
 * Sanzimmer entities on matching Schueler, and these are saved together once the connection is
 * closed. Krank rows are buffered as SABS1_Absenz, sorted by day and turned into Absenz entities,
 * with one save per buffered row. Progress reaches the UI through ReportProgress, and a message
 * appears when the worker completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using NLog;
using SABS2.Entities;

namespace SABS2.SABS1_Import
{
    public partial class FRM_SABS1_Import : Form
    {
        /// <summary>
        /// Holds one row of the krank query together with the student's asv_id from Daten, so the
        /// row can stay in memory until the readers are closed and the first SaveChanges has run.
        /// Property names follow the query's column names.
        /// </summary>
        [Serializable()]
        class SABS1_Absenz
        {
            public string asv_id { get; set; }
            public DateTime datum_info { get; set; }
            public DateTime datum_krank { get; set; }
            public DateTime? krank_bis { get; set; }
            public string info { get; set; }
            public string zusatz { get; set; }
            public string bemerkung { get; set; }
            public DateTime? befreit_ab { get; set; }
            public bool fehlt { get; set; }
            public bool entschuldigt { get; set; }
            public bool befreit { get; set; }
            public bool beurlaubt { get; set; }
            public bool schr_entsch { get; set; }
            public bool geloescht { get; set; }
            public string bearbeiter { get; set; }
            public string verlauf { get; set; }
            public double gewichtung { get; set; }
            public string beurlaubte_stunden { get; set; }
            public double k_gewicht { get; set; }
            public bool k_spaeter { get; set; }
            public bool cktest { get; set; }
            public bool k_uea { get; set; }
            public bool ganztaegig { get; set; }
            public DateTime? beu_biszeit { get; set; }
        }

        /// <summary>
        /// Shared by all instances. Per-row read errors and failed saves are written here and
        /// skipped, so one bad record does not end the import.
        /// </summary>
        static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Builds the controls and connects the button and worker events that the designer sets up.
        /// </summary>
        public FRM_SABS1_Import()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The chosen path is kept only as lbl_Datei's text, which DoWork later uses as the data
        /// source. Cancelling the dialog keeps the previous text.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                lbl_Datei.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Runs on the worker thread in five steps: count the rows, open three readers, build
        /// Verspaetung and Sanzimmer entities, save them, then build and save Absenz entities for
        /// each buffered krank row. A failure while opening or querying shows the exception text
        /// and returns before anything is imported.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sum of the matching rows in all three tables. It is the base of every progress
            // percentage below.
            int gesG = 0;
            
            // The data source is whatever lbl_Datei shows. If no file was picked, that is the
            // label's default text, so Open fails and the catch below reports it.
            OleDbConnection conn = new OleDbConnection(
                string.Format("Provider=Microsoft.Jet.OLEDB.4.0;"+
                "Data Source={0};" +
                ";Persist Security Info=True;Jet OLEDB:Database Password=<SABS1_DB_PASSWORD>", this.lbl_Datei.Text));
            OleDbDataReader rdr;
            OleDbDataReader rdr_sps;
            OleDbDataReader rdr_sanz;

            try
            {
                conn.Open();

                // Bestimme die Menge aller Datensätze zur Berechnung eines Fortschrittsbalkenstandes

                string anzQuery = @"SELECT count(*)
                            FROM
                            (Daten INNER JOIN krank ON Daten.Kennummer = krank.id)
                            WHERE 
                            (krank.datum_krank >= ?) AND (krank.datum_krank <= ?)";
                string query = @"SELECT
                            Daten.asv_id, krank.datum_info, krank.datum_krank, krank.krank_bis, krank.info, krank.zusatz, krank.bemerkung, krank.befreit_ab, krank.fehlt, krank.entschuldigt, 
                            krank.befreit, krank.beurlaubt, krank.schr_entsch, krank.geloescht, krank.bearbeiter, krank.verlauf, krank.gewichtung, krank.beurlaubte_stunden, krank.k_gewicht, 
                            krank.k_spaeter, krank.cktest, krank.k_uea, krank.ganztaegig, krank.beu_biszeit
                            FROM
                            (Daten INNER JOIN krank ON Daten.Kennummer = krank.id)
                            WHERE 
                            (krank.datum_krank >= ?) AND (krank.datum_krank <= ?)";

                // OleDb binds parameters by position, not by name, so "ab" must be added before
                // "bis" to match the two ? placeholders. The two count queries that follow have
                // the same placeholder order and reuse these parameters.
                OleDbCommand readCommand = new OleDbCommand(anzQuery, conn);
                readCommand.Parameters.Clear();
                // Value.Date drops the time of day, so the upper bound is midnight of the chosen
                // day. A source value with a later time on that same day fails the <= test.
                readCommand.Parameters.Add(new OleDbParameter("ab", dtp_ab.Value.Date));
                readCommand.Parameters.Add(new OleDbParameter("bis", dtp_bis.Value.Date));
                gesG = (int)readCommand.ExecuteScalar();

                string spsAnzQuery = @"SELECT count(*)
                            FROM
                            (Daten INNER JOIN spaet  ON Daten.Kennummer = spaet.schid)
                            WHERE 
                            (spaet.datum >= ?) AND (spaet.datum <= ?)";
                // Only the text changes. The parameters added above stay attached, so the spaet
                // count uses the same range.
                readCommand.CommandText = spsAnzQuery;
                gesG += (int)readCommand.ExecuteScalar();

                string sanzAnzQuery = @"SELECT count(*)
                            FROM
                            (Daten INNER JOIN sanzimmer   ON Daten.Kennummer = sanzimmer.[sch-id])
                            WHERE 
                            (sanzimmer.ab >= ?) AND (sanzimmer.ab <= ?)";
                readCommand.CommandText = sanzAnzQuery;
                gesG += (int)readCommand.ExecuteScalar();


                readCommand.CommandText = query;

                readCommand.Parameters.Clear();
                readCommand.Parameters.Add(new OleDbParameter("ab", dtp_ab.Value.Date));
                readCommand.Parameters.Add(new OleDbParameter("bis", dtp_bis.Value.Date));
                // Runs the full krank query with the same range. This reader stays open while the
                // spaet and sanzimmer readers are opened on the same connection.
                rdr = readCommand.ExecuteReader();

                string qu_sps = @"SELECT Daten.asv_id, spaet.datum, spaet.minuten

                            FROM
                            (Daten INNER JOIN spaet  ON Daten.Kennummer = spaet.schid)
                            WHERE 
                            (spaet.datum >= ?) AND (spaet.datum <= ?)";

                // Clone carries over the connection and the two date parameters, so only the text
                // needs replacing.
                OleDbCommand readCommand_sps = readCommand.Clone();
                readCommand_sps.CommandText = qu_sps;

                rdr_sps = readCommand_sps.ExecuteReader();

                string qu_sanz = @"SELECT Daten.asv_id, sanzimmer.ab, sanzimmer.bis, sanzimmer.resultat

                            FROM
                            (Daten INNER JOIN sanzimmer   ON Daten.Kennummer = sanzimmer.[sch-id])
                            WHERE 
                            (sanzimmer.ab >= ?) AND (sanzimmer.ab <= ?)";

                OleDbCommand readCommand_sanz = readCommand.Clone();
                readCommand_sanz.CommandText = qu_sanz;

                rdr_sanz = readCommand_sanz.ExecuteReader();

            }
            catch (Exception exc)
            {
                // Shows the full exception text. After this return the worker ends, and
                // RunWorkerCompleted still shows its completion message.
                MessageBox.Show(exc.ToString());
                return;
            }

            // Buffered krank rows. Absenz entities are built from them only after the legacy
            // connection is closed and the first save has run.
            List<SABS1_Absenz> absL = new List<SABS1_Absenz>();
            int proz = 0;

            if (rdr.HasRows)
            {
                while (rdr.Read())
                {
                    try
                    {
                        SABS1_Absenz o = new SABS1_Absenz();

                        // Indexes follow the column order of query. The as casts give null when a
                        // column holds DBNull, but the typed getters throw. A null in datum_info,
                        // datum_krank, one of the flags, bearbeiter or gewichtung therefore sends
                        // the whole row to the catch, where it is logged and dropped.
                        o.asv_id = rdr[0] as string;
                        o.datum_info = rdr.GetDateTime(1);
                        // Keeps only the day, so the later sort and the stored datum_krank ignore
                        // the time.
                        o.datum_krank = rdr.GetDateTime(2).Date;
                        o.krank_bis = rdr[3] as DateTime?;
                        o.info = rdr[4] as string;
                        o.zusatz = rdr[5] as string;
                        o.bemerkung = rdr[6] as string;
                        o.befreit_ab = rdr[7] as DateTime?;
                        o.fehlt = rdr.GetBoolean(8);
                        o.entschuldigt = rdr.GetBoolean(9);
                        o.befreit = rdr.GetBoolean(10);
                        o.beurlaubt = rdr.GetBoolean(11);
                        o.schr_entsch = rdr.GetBoolean(12);
                        o.geloescht = rdr.GetBoolean(13);
                        o.bearbeiter = rdr.GetString(14);
                        o.verlauf = rdr[15] as string;
                        o.gewichtung = rdr.GetDouble(16);
                        // k_spaeter is read from column 19 only when column 18 is not null;
                        // otherwise it keeps its default of false.
                        if (!rdr.IsDBNull(18))
                        {
                            o.k_spaeter = rdr.GetBoolean(19);
                        }
                        o.beu_biszeit = rdr[23] as DateTime?;
                        
                        absL.Add(o);
                    }
                    catch (Exception exc)
                    {
                        logger.Error("SABS1-Import:" + Environment.NewLine + rdr.ToString() + Environment.NewLine + exc.ToString());
                    }
                    // Each krank row adds one to proz over a base of 2 × gesG. Example: 10 krank,
                    // 5 spaet and 5 sanzimmer rows give gesG = 20, and after the tenth krank row
                    // the bar shows round(10 / 40 × 100) = 25.
                    proz++;
                    int myProzent = (int)Math.Round((proz / (2.0 * gesG)) * 100.0, 0);
                    this.backgroundWorker1.ReportProgress(myProzent, "Daten einlesen");

                }
            }
            else
            {
                Console.WriteLine("No rows found.");
            }
            // Each reader is closed once it is fully read, before the next one is processed.
            rdr.Close();

            if (rdr_sps.HasRows)
            {
                while (rdr_sps.Read())
                {
                    try
                    {
                        // GetString, GetDateTime and GetDouble throw on DBNull. A row with a null
                        // student id, date or minute value is therefore logged and skipped.
                        string asvid = rdr_sps.GetString(0);
                        DateTime time = rdr_sps.GetDateTime(1);
                        // The cast truncates toward zero, so 7.9 minutes become 7.
                        int length = (int)rdr_sps.GetDouble(2);

                        // A row whose asv_id matches no Schueler is passed over without a log
                        // entry. Single throws if several Schueler share the id, and the catch
                        // logs that. Each matching row costs two queries, one for Any and one for
                        // Single.
                        if (Program.ctx.Schuelers.Any(s => s.ASV_id == asvid))
                        {
                            Schueler schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == asvid);

                            // The entity is attached only through the student's collection and is
                            // written by the SaveChanges after the connection closes. Erfasser is
                            // the logged-in user, whereas the Absenz entities below use the
                            // "admin" user.
                            Verspaetung vo = new Verspaetung();
                            vo.Erfasser_id = Program.AngemeldeterUser.User_id;
                            vo.MitGrund = false;
                            vo.Zeitpunkt = time;
                            vo.Minuten = length;
                            vo.Bemerkung = "Importiert";

                            schueler.Verspaetungen_des_Schuelers.Add(vo);
                        }
                    }
                    catch (Exception exc)
                    {
                        logger.Error("SABS1-Import:" + Environment.NewLine + rdr_sps.ToString() + Environment.NewLine + exc.ToString());
                    }
                    // Each spaet row adds two to proz. Continuing the example, after the 5 spaet
                    // rows proz = 20 and the bar shows 50.
                    proz++;
                    proz ++;
                    int myProzent = (int)Math.Round((proz / (2.0 * gesG)) * 100.0, 0);
                    this.backgroundWorker1.ReportProgress(myProzent, "Verspätungen importieren");
                }
            }
            else
            {
                Console.WriteLine("No rows found.");
            }
            rdr_sps.Close();

            if (rdr_sanz.HasRows)
            {
                while (rdr_sanz.Read())
                {
                    try
                    {
                        string asvid = rdr_sanz.GetString(0);
                        DateTime ab = rdr_sanz.GetDateTime(1);
                        DateTime bis = rdr_sanz.GetDateTime(2);
                        // A null resultat throws here, so such a row is logged and skipped.
                        string resultat = rdr_sanz.GetString(3);

                        if (Program.ctx.Schuelers.Any(s => s.ASV_id == asvid))
                        {
                            Schueler schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == asvid);

                            Sanzimmer sanzimmer = new Sanzimmer();
                            sanzimmer.Erfasser_id = Program.AngemeldeterUser.User_id;
                            sanzimmer.ab = ab;
                            sanzimmer.bis = bis;
                            // Only the exact text "Befreiung" maps to Befreit_Eltern. Every other
                            // result becomes im_Sanzimmer.
                            if (resultat == "Befreiung")
                            {
                                sanzimmer.Resultat = SanResultat.Befreit_Eltern;
                            }
                            else
                            {
                                sanzimmer.Resultat = SanResultat.im_Sanzimmer;
                            }
                            // Nothing is saved here; these entries are written by the
                            // SaveChanges that follows once all readers are closed.
                            schueler.Sanzimmeraufenthalte_des_Schuelers.Add(sanzimmer);
                        }
                    }
                    catch (Exception exc)
                    {
                        logger.Error("SABS1-Import:" + Environment.NewLine + rdr_sanz.ToString() + Environment.NewLine + exc.ToString());
                    }
                    // Same weight of two per row. In the example, after the 5 sanzimmer rows proz
                    // = 30 and the bar shows 75.
                    proz++;
                    proz++;
                    int myProzent = (int)Math.Round((proz / (2.0 * gesG)) * 100.0, 0);
                    this.backgroundWorker1.ReportProgress(myProzent, "Sanzimmer importieren");
                }
            }
            else
            {
                Console.WriteLine("No rows found.");
            }
            rdr_sanz.Close();

            // All three readers are closed by now, so the connection can close before the context
            // is saved.
            conn.Close();

            try
            {
                // Writes, in one call, every Verspaetung and Sanzimmer entity added to students
                // above.
                Program.ctx.SaveChanges();
            }
            catch (Exception exc)
            {
                logger.Error(exc.ToString()); MessageBox.Show(exc.ToString());
                // The failed changes leave the context, so the saves that follow can succeed.
                foreach (var entry in Program.ctx.ChangeTracker.Entries().Where(en => en.State != EntityState.Unchanged && en.State != EntityState.Detached).ToList())
                    entry.State = EntityState.Detached;
            }

            // OrderBy sorts by day and keeps rows of the same day in their read order, so Absenz
            // entities are added and saved day by day.
            absL = absL.OrderBy(o => o.datum_krank).ToList();
            int tot = absL.Count;
            for (int i = 0; i < tot; i++)
            {
                SABS1_Absenz abs = absL[i];

                // A row whose asv_id matches no Schueler creates nothing, but the SaveChanges and
                // the progress report below still run for it.
                if (Program.ctx.Schuelers.Any(s => s.ASV_id == abs.asv_id))
                {
                    // Each of the five flags is checked on its own. A legacy row with several
                    // flags set therefore yields one Absenz per flag, each with the same dates,
                    // info and remark. Users.Single needs exactly one user named "admin". It runs
                    // outside the try, so with any other count the exception leaves DoWork.
                    if (abs.fehlt == true)
                    {
                        Absenz a = new Absenz();
                        a.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == abs.asv_id);
                        a.datum_krank = abs.datum_krank;
                        // krank_bis and befreit_ab are copied only when present; otherwise the
                        // entity keeps its property default.
                        if (abs.krank_bis.HasValue) { a.datum_bis = abs.krank_bis.Value; }
                        a.Art = Absenzenart.fehlt;
                        a.Bearbeitet_durch_id = Program.ctx.Users.Single(u => u.Username == "admin").User_id;
                        if (abs.befreit_ab.HasValue) { a.befreit_Ab = abs.befreit_ab.Value; }
                        // String concatenation treats null as empty, so a null bemerkung gives
                        // just "Importiert: ".
                        a.Bemerkung = "Importiert: " + abs.bemerkung;
                        a.Info = abs.info;
                        a.DatumInfo = abs.datum_info;
                        // For this kind, all twelve of s1 to s12 are set to true.
                        a.s1 = true;
                        a.s2 = true;
                        a.s3 = true;
                        a.s4 = true;
                        a.s5 = true;
                        a.s6 = true;
                        a.s7 = true;
                        a.s8 = true;
                        a.s9 = true;
                        a.s10 = true;
                        a.s11 = true;
                        a.s12 = true;
                        try
                        {
                            Program.ctx.Absenzen.Add(a);
                        }
                        catch (Exception exc)
                        {
                            logger.Error(exc.ToString()); MessageBox.Show(exc.ToString());
                        }
                    }

                    if (abs.entschuldigt == true)
                    {
                        Absenz a = new Absenz();
                        a.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == abs.asv_id);
                        a.datum_krank = abs.datum_krank;
                        if (abs.krank_bis.HasValue) { a.datum_bis = abs.krank_bis.Value; }
                        // Same fields as the fehlt entry; only Art differs.
                        a.Art = Absenzenart.entschuldigt;
                        a.Bearbeitet_durch_id = Program.ctx.Users.Single(u => u.Username == "admin").User_id;
                        if (abs.befreit_ab.HasValue) { a.befreit_Ab = abs.befreit_ab.Value; }
                        a.Bemerkung = "Importiert: " + abs.bemerkung;
                        a.Info = abs.info;
                        a.DatumInfo = abs.datum_info;
                        a.s1 = true;
                        a.s2 = true;
                        a.s3 = true;
                        a.s4 = true;
                        a.s5 = true;
                        a.s6 = true;
                        a.s7 = true;
                        a.s8 = true;
                        a.s9 = true;
                        a.s10 = true;
                        a.s11 = true;
                        a.s12 = true;
                        try
                        {
                            Program.ctx.Absenzen.Add(a);
                        }
                        catch (Exception exc)
                        {
                            logger.Error(exc.ToString()); MessageBox.Show(exc.ToString());
                        }
                    }

                    if (abs.schr_entsch == true)
                    {
                        Absenz a = new Absenz();
                        a.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == abs.asv_id);
                        a.datum_krank = abs.datum_krank;
                        if (abs.krank_bis.HasValue) { a.datum_bis = abs.krank_bis.Value; }
                        // Built from the schr_entsch flag; the fields match the entries above,
                        // with Art set to SE.
                        a.Art = Absenzenart.SE;
                        a.Bearbeitet_durch_id = Program.ctx.Users.Single(u => u.Username == "admin").User_id;
                        if (abs.befreit_ab.HasValue) { a.befreit_Ab = abs.befreit_ab.Value; }
                        a.Bemerkung = "Importiert: " + abs.bemerkung;
                        a.Info = abs.info;
                        a.DatumInfo = abs.datum_info;
                        a.s1 = true;
                        a.s2 = true;
                        a.s3 = true;
                        a.s4 = true;
                        a.s5 = true;
                        a.s6 = true;
                        a.s7 = true;
                        a.s8 = true;
                        a.s9 = true;
                        a.s10 = true;
                        a.s11 = true;
                        a.s12 = true;
                        try
                        {
                            Program.ctx.Absenzen.Add(a);
                        }
                        catch (Exception exc)
                        {
                            logger.Error(exc.ToString()); MessageBox.Show(exc.ToString());
                        }
                    }

                    // The beurlaubt flag is stored as Absenzenart.Attest.
                    if (abs.beurlaubt == true)
                    {
                        Absenz a = new Absenz();
                        a.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == abs.asv_id);
                        a.datum_krank = abs.datum_krank;
                        if (abs.krank_bis.HasValue) { a.datum_bis = abs.krank_bis.Value; }

                        a.Art = Absenzenart.Attest;
                        a.Bearbeitet_durch_id = Program.ctx.Users.Single(u => u.Username == "admin").User_id;
                        if (abs.befreit_ab.HasValue) { a.befreit_Ab = abs.befreit_ab.Value; }
                        a.Bemerkung = "Importiert: " + abs.bemerkung;
                        a.Info = abs.info;
                        a.DatumInfo = abs.datum_info;
                        a.s1 = true;
                        a.s2 = true;
                        a.s3 = true;
                        a.s4 = true;
                        a.s5 = true;
                        a.s6 = true;
                        a.s7 = true;
                        a.s8 = true;
                        a.s9 = true;
                        a.s10 = true;
                        a.s11 = true;
                        a.s12 = true;
                        try
                        {
                            Program.ctx.Absenzen.Add(a);
                        }
                        catch (Exception exc)
                        {
                            logger.Error(exc.ToString()); MessageBox.Show(exc.ToString());
                        }
                    }

                    // An empty befreit_ab counts as midnight below, so every lesson is marked.
                    if (abs.befreit == true)
                    {
                        Absenz a = new Absenz();
                        a.Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == abs.asv_id);
                        a.datum_krank = abs.datum_krank;
                        if (abs.krank_bis.HasValue) { a.datum_bis = abs.krank_bis.Value; }
                        a.Art = Absenzenart.befreit;
                        a.Bearbeitet_durch_id = Program.ctx.Users.Single(u => u.Username == "admin").User_id;
                        if (abs.befreit_ab.HasValue) { a.befreit_Ab = abs.befreit_ab.Value; }
                        a.Bemerkung = "Importiert: " + abs.bemerkung;
                        a.Info = abs.info;
                        a.DatumInfo = abs.datum_info;
                        // Each sN is true when Option.sNa's time of day is at or after
                        // befreit_ab's time of day. Only the time parts are compared. Example:
                        // befreit_ab at 10:15 with s3a at 09:45 and s4a at 10:30 gives s3 = false
                        // and s4 = true.
                        a.s1 = Program.Option.s1a.TimeOfDay >= abs.befreit_ab.GetValueOrDefault().TimeOfDay;
                        a.s2 = Program.Option.s2a.TimeOfDay >= abs.befreit_ab.GetValueOrDefault().TimeOfDay;
                        a.s3 = Program.Option.s3a.TimeOfDay >= abs.befreit_ab.GetValueOrDefault().TimeOfDay;
                        a.s4 = Program.Option.s4a.TimeOfDay >= abs.befreit_ab.GetValueOrDefault().TimeOfDay;
                        a.s5 = Program.Option.s5a.TimeOfDay >= abs.befreit_ab.GetValueOrDefault().TimeOfDay;
                        a.s6 = Program.Option.s6a.TimeOfDay >= abs.befreit_ab.GetValueOrDefault().TimeOfDay;
                        a.s7 = Program.Option.s7a.TimeOfDay >= abs.befreit_ab.GetValueOrDefault().TimeOfDay;
                        a.s8 = Program.Option.s8a.TimeOfDay >= abs.befreit_ab.GetValueOrDefault().TimeOfDay;
                        a.s9 = Program.Option.s9a.TimeOfDay >= abs.befreit_ab.GetValueOrDefault().TimeOfDay;
                        a.s10 = Program.Option.s10a.TimeOfDay >= abs.befreit_ab.GetValueOrDefault().TimeOfDay;
                        a.s11 = Program.Option.s11a.TimeOfDay >= abs.befreit_ab.GetValueOrDefault().TimeOfDay;
                        a.s12 = Program.Option.s12a.TimeOfDay >= abs.befreit_ab.GetValueOrDefault().TimeOfDay;
                        try
                        {
                            Program.ctx.Absenzen.Add(a);
                        }
                        catch (Exception exc)
                        {
                            logger.Error(exc.ToString()); MessageBox.Show(exc.ToString());
                        }
                    }
                }
                try
                {
                    // Saving after each legacy row writes all pending additions.
                    Program.ctx.SaveChanges();
                }
                catch (Exception exc)
                {
                    logger.Error(exc.ToString()); MessageBox.Show(exc.ToString());
                    // The row's failed additions leave the context, so the next rows are saved.
                    foreach (var entry in Program.ctx.ChangeTracker.Entries().Where(en => en.State != EntityState.Unchanged && en.State != EntityState.Detached).ToList())
                        entry.State = EntityState.Detached;
                }

                // Rescales progress over tot + gesG steps, starting at gesG. Example: gesG = 20
                // and tot = 10 give round(20 / 30 × 100) = 67 for the first row and 97 for the
                // last. The state text is the row's date, which ProgressChanged shows in
                // lbl_datum.
                int myProzent = (int)Math.Round(((i + gesG) / (tot + gesG * 1.0)) * 100.0, 0);
                this.backgroundWorker1.ReportProgress(myProzent, abs.datum_krank.ToShortDateString());

               
            }
            

        }

        /// <summary>
        /// BackgroundWorker raises this on the UI thread, so the controls can be set directly.
        /// ProgressBar.Value accepts only 0 to 100.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            
            lbl_datum.Text = e.UserState.ToString();
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Shows the message whenever the worker finishes, including after the early return when
        /// the file could not be opened.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MessageBox.Show("Import abgeschlossen");
        }

        /// <summary>
        /// WorkerReportsProgress must be true before DoWork calls ReportProgress, which otherwise
        /// throws InvalidOperationException. The IsBusy check prevents a second start, since
        /// RunWorkerAsync throws while the worker is running. DoWork reads the date pickers and the
        /// file label when it runs, not when the button is clicked.
        /// </summary>
        private void btn_Import_Click(object sender, EventArgs e)
        {
            this.backgroundWorker1.WorkerReportsProgress = true;

            if (!this.backgroundWorker1.IsBusy)
            {
                lbl_datum.Visible = true;
                progressBar1.Visible = true;
                this.backgroundWorker1.RunWorkerAsync();
            }
        }

        /// <summary>
        /// The designer sets ControlBox to false, so the form has no title-bar buttons and this
        /// handler closes it.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
