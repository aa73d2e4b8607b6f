/*
 * Copies a student's twelve monthly absence counts into an external grade database, either a
 * PostgreSQL server or a Jet/Access file, and checks through the shared Program.ctx whether that
 * transfer is switched on. Both writers follow the same order: open a connection, look up the
 * target's student number by ASV id with a scalar query, then reuse the same command for a
 * parameterised UPDATE. Indexes 0 to 11 of Schueler.Fehltage() are bound to January through
 * December. Failures are logged through NLog, shown in a message box and returned as false rather
 * than rethrown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using NLog;

using Devart.Data.PostgreSql;

namespace SABS2.NMTransfer
{
    /// <summary>
    /// Module zur Kommunikation mit NMan-Datenbanken
    /// </summary>
    public static class NMTransfer
    {
        /// <summary>
        /// Shared by both writers, whose catch blocks log the full exception text.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Prüft ob mindestens eine NMan-Datenbank als aktiv geschaltet wurde
        /// </summary>
        /// <returns>true/false</returns>
        public static bool NMTransfer_aktiv()
        {

            bool erg = false;
            int anzahl = Program.ctx.Schulen.Count();
            // The result depends on the school count. None gives false. Exactly one uses the aktiv
            // flag of the first NMDBS row the query returns, or false when there are no rows,
            // because FirstOrDefault on bool yields false. More than one gives true if any row is
            // aktiv; for example, two schools with rows false and true give true.
            if (anzahl == 0) { erg = false; }
            else if (anzahl == 1) { erg = Program.ctx.NMDBS.Select(n => n.aktiv).FirstOrDefault(); }
            else if (anzahl > 1) { erg = Program.ctx.NMDBS.Any(n => n.aktiv); }

            return erg;
        }
        /// <summary>
        /// Makes the same decision as the parameterless overload. When Meldungen_Anzeigen is true
        /// it also explains a false result in a message box.
        /// </summary>
        public static bool NMTransfer_aktiv(bool Meldungen_Anzeigen)
        {

            bool erg = false;
            int anzahl = Program.ctx.Schulen.Count();
            if (anzahl == 0)
            {
                if (Meldungen_Anzeigen) { MessageBox.Show("Bisher sind keine Schulen vorhanden. Importieren Sie zunächst die Daten aus der ASV."); }
                // Returns at once, so the no-schools message is never followed by the second one.
                return false;
            }
            else if (anzahl == 1)
            { erg = Program.ctx.NMDBS.Select(n => n.aktiv).FirstOrDefault(); }
            else if (anzahl > 1) { erg = Program.ctx.NMDBS.Any(n => n.aktiv); }
            // Reached only with at least one school, when no NMDBS row counted as active.
            if (Meldungen_Anzeigen && erg==false)
            { MessageBox.Show("Für eine oder mehrere der angelegten Schulen ist keine Notenmanager-Datenbank konfiguriert. Ihr Administrator kann das in den Optionen einstellen."); }
            return erg;
        }

        public static bool pg_einzel_eintragen(Entities.Schueler Schueler, string server, string port, string db)
        {
            try
            {
                // Returns true both after the update and when no student has that ASV id, because
                // a null scalar skips the UPDATE without notice. It returns false only when an
                // exception was caught. The port must parse as an integer, or Int32.Parse throws
                // into the general catch.
                string cstring = "";

                // Starts from a fixed template, then overwrites host, port, database and login
                // with the arguments, so only the template's remaining keys take effect.
                PgSqlConnectionStringBuilder Builder = new PgSqlConnectionStringBuilder("Server=127.0.0.1;Port=5643;User Id=nmsv;Password=YOUR_DB_PASSWORD;Database=bsnm;");
                Builder.Host = server; Builder.Port = Int32.Parse(port); Builder.Database = db; Builder.UserId = "nmmgsd"; Builder.Password = "YOUR_DB_PASSWORD";

                cstring = Builder.ConnectionString;

                PgSqlConnection conn = new PgSqlConnection(cstring);

                conn.Open();
                string cmd_string = "";
                cmd_string = "SELECT schuelerNr FROM schueler WHERE (asvsnr = :asvsnr)";
                
                PgSqlCommand cmd = new PgSqlCommand(cmd_string, conn);
                cmd.Parameters.Clear();
                // ASV_id is the key that links this program's student to the row in the target
                // database.
                cmd.Parameters.Add(new PgSqlParameter("asvsnr", Schueler.ASV_id));
                object obj = cmd.ExecuteScalar();
                if (obj != null)
                {
                    // Unboxing needs schuelerNr to come back as a 32-bit int; any other numeric
                    // type throws InvalidCastException and ends in the general catch.
                    int nm_s_nr = (int)obj;
                    cmd_string =
                        @"UPDATE fehltage  
                                  SET 
                                  jan= :jan, 
                                  feb=:feb, 
                                  maerz=:mar, 
                                  april=:apr, 
                                  mai=:mai, 
                                  juni=:jun, 
                                  juli=:jul, 
                                  aug=:aug, 
                                  sept=:sep, 
                                  okt=:okt, 
                                  nov=:nov, 
                                  dez=:dez
                                WHERE
                                schuelernr=:sid ";

                    // Reuses the open connection and command. Clearing the parameters drops the
                    // asvsnr one, so only the thirteen below are bound.
                    cmd.CommandText = cmd_string;
                    cmd.Parameters.Clear();
                    // Fehltage() must yield at least twelve entries, with 0 for January and 11 for
                    // December. A shorter result throws an index error, which is caught below and
                    // returns false.
                    cmd.Parameters.Add(new PgSqlParameter("jan", Schueler.Fehltage()[0]));
                    cmd.Parameters.Add(new PgSqlParameter("feb", Schueler.Fehltage()[1]));
                    cmd.Parameters.Add(new PgSqlParameter("mar", Schueler.Fehltage()[2]));
                    cmd.Parameters.Add(new PgSqlParameter("apr", Schueler.Fehltage()[3]));
                    cmd.Parameters.Add(new PgSqlParameter("mai", Schueler.Fehltage()[4]));
                    cmd.Parameters.Add(new PgSqlParameter("jun", Schueler.Fehltage()[5]));
                    cmd.Parameters.Add(new PgSqlParameter("jul", Schueler.Fehltage()[6]));
                    cmd.Parameters.Add(new PgSqlParameter("aug", Schueler.Fehltage()[7]));
                    cmd.Parameters.Add(new PgSqlParameter("sep", Schueler.Fehltage()[8]));
                    cmd.Parameters.Add(new PgSqlParameter("okt", Schueler.Fehltage()[9]));
                    cmd.Parameters.Add(new PgSqlParameter("nov", Schueler.Fehltage()[10]));
                    cmd.Parameters.Add(new PgSqlParameter("dez", Schueler.Fehltage()[11]));
                    cmd.Parameters.Add(new PgSqlParameter("sid", nm_s_nr));
                    // The affected row count is ignored, so a student without a fehltage row still
                    // counts as success.
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
                return true;
            }
            catch (PgSqlException PGEx)
            {
                // Database errors take this branch before the general one; both log with the same
                // prefix, show the text and return false.
                logger.Error("NMPG-Eintragen:" + PGEx.ToString());
                MessageBox.Show(PGEx.ToString());
                return false;
            }
            catch (Exception ex)
            {
                logger.Error("NMPG-Eintragen:" + ex.ToString());
                MessageBox.Show(ex.ToString());

                return false;
            }

        }

        /// <summary>
        /// Schüler in der angegebenen JRead-Datenbank suchen und Fehltage schreiben
        /// </summary>
        /// <param name="Schueler">Schüler dessen Fehltage übertragen werden soll</param>
        /// <param name="nmdbpfad">Pfad der Datenbank in welche die Fehltage eingetragen werden sollen</param>
        /// <returns></returns>
        public static bool jet_einzel_eintragen(Entities.Schueler Schueler, string nmdbpfad)
        {
            // Created before the try so the catch can close it; closing a connection that never
            // opened does nothing.
            OleDbConnection conn = new OleDbConnection();

            try
            {
                string cstring = "";

                System.Data.OleDb.OleDbConnectionStringBuilder Builder = new OleDbConnectionStringBuilder();
                // The Jet 4.0 provider opens the file at nmdbpfad, and the database password is
                // added as a provider-specific key.
                Builder.Provider = "Microsoft.Jet.OLEDB.4.0";
                Builder.PersistSecurityInfo = true;
                Builder.DataSource = nmdbpfad;
                Builder.Add("Jet OLEDB:Database Password", "YOUR_DB_PASSWORD");

                cstring = Builder.ConnectionString;

                conn = new OleDbConnection(cstring);
                conn.Open();
                string cmd_string = "";
                cmd_string = "SELECT [SchülerNr] FROM [Schüler] WHERE (asvsnr = @asvid)";
                OleDbCommand cmd = new OleDbCommand(cmd_string, conn);
                // OleDb binds parameters by position, not by name, so this value fills the @asvid
                // placeholder despite the different name.
                cmd.Parameters.AddWithValue("asvsnr", Schueler.ASV_id);
                object obj = cmd.ExecuteScalar();
                int nm_s_nr;
                if (obj != null)
                {
                    nm_s_nr = (int)obj;
                }
                else
                {
                    // For an unknown student the user sees the name with class, and the method
                    // still returns true, so callers treat it as handled, not failed.
                    System.Windows.Forms.MessageBox.Show("Schüler nicht im Notenmanager gefunden" + Environment.NewLine + Schueler.VollerName_mit_Klasse);
                    conn.Close();
                    return true;
                }


                // Here the March column is März, while the PostgreSQL variant names it maerz.
                cmd_string =
                    @"UPDATE    Fehltage
                                SET Jan = @jan, Feb = @feb, März = @mar, 
                                April = @apr, Mai = @mai, Juni = @jun, 
                                Juli = @jul, Aug = @aug, Sept = @sep, 
                                Okt = @okt, Nov = @nov, Dez = @dez
                                WHERE (SchülerNr = @nm_s_nr)";

                cmd.CommandText = cmd_string;
                // Binding is positional, so the order below must follow the placeholders in SET
                // and WHERE: twelve months, then the student number.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("jan", Schueler.Fehltage()[0]);
                cmd.Parameters.AddWithValue("feb", Schueler.Fehltage()[1]);
                cmd.Parameters.AddWithValue("mar", Schueler.Fehltage()[2]);
                cmd.Parameters.AddWithValue("apr", Schueler.Fehltage()[3]);
                cmd.Parameters.AddWithValue("mai", Schueler.Fehltage()[4]);
                cmd.Parameters.AddWithValue("jun", Schueler.Fehltage()[5]);
                cmd.Parameters.AddWithValue("jul", Schueler.Fehltage()[6]);
                cmd.Parameters.AddWithValue("aug", Schueler.Fehltage()[7]);
                cmd.Parameters.AddWithValue("sep", Schueler.Fehltage()[8]);
                cmd.Parameters.AddWithValue("okt", Schueler.Fehltage()[9]);
                cmd.Parameters.AddWithValue("nov", Schueler.Fehltage()[10]);
                cmd.Parameters.AddWithValue("dez", Schueler.Fehltage()[11]);
                cmd.Parameters.AddWithValue("nm_s_nr", nm_s_nr);
                cmd.ExecuteNonQuery();

                conn.Close();
                return true;

            }
            catch (Exception ex)
            {
                // Covers database, cast and index errors alike, naming the student through
                // Schueler.ToString() and closing the connection before returning false.
                logger.Error("Fehler bei: " + Schueler.ToString() + Environment.NewLine + ex.ToString());
                MessageBox.Show("Fehler bei:" + Schueler.ToString() + Environment.NewLine + ex.ToString());
                conn.Close();
                return false;
            }

        }

    }
}
