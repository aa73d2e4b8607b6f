/*
 * Clears the previous school year's data from the PostgreSQL database with a fixed sequence of
 * DELETE statements on a single connection. Connection settings come from
 * Program.GlobalData.SABSPGServer. A cutoff date is derived once from today's date and bound as
 * the @Datum parameter to every dated delete. Each delete has its own try block: the first failure
 * is logged as fatal, shown to the user and ends the run. The remaining tables are then left
 * untouched, while earlier deletes stay in effect because no transaction is opened. Errors outside
 * those blocks, such as a failed connection, are only logged.
 */
using Devart.Data.PostgreSql;
using NLog;
using System;
using System.Windows.Forms;

namespace SABS2.Code
{
    public static class SJ_Bereinigen
    {

        #region Logger
        static NLog.Logger logger = LogManager.GetCurrentClassLogger();


        #endregion

        /// <summary>
        /// Runs synchronously and shows message boxes, so it blocks the calling thread until all
        /// deletes finish or one fails. It reports success or failure only to the user and the log,
        /// never to the caller.
        /// </summary>
        public static void Bereinigen()
        {
            try
            {
                using (PgSqlConnection PSQLCon = new PgSqlConnection())
                {
                    // Host, user and password are copied as they are; only the port needs
                    // conversion.
                    PSQLCon.Host = Program.GlobalData.SABSPGServer.server;
                    // int.Parse throws on an empty or non-numeric port, which lands in the outer
                    // catch and is only logged, so the user sees no message.
                    PSQLCon.Port = int.Parse(Program.GlobalData.SABSPGServer.port);
                    PSQLCon.UserId = Program.GlobalData.SABSPGServer.DBUser;
                    PSQLCon.Password = Program.GlobalData.SABSPGServer.DBPasswort;
                    // Prefer uses SSL when the server offers it and otherwise connects
                    // unencrypted.
                    PSQLCon.SslOptions.Mode = SslMode.Prefer;
                    // Only a null database name triggers the fallback below.
                    if (null != Program.GlobalData.SABSPGServer.Datenbank)
                    {
                        PSQLCon.Database = Program.GlobalData.SABSPGServer.Datenbank;
                    }
                    else
                    {
                        PSQLCon.Database = "velnelia_sabs2";
                        // Writing the default back into the shared settings keeps later
                        // connections built from them on the same database.
                        Program.GlobalData.SABSPGServer.Datenbank = "velnelia_sabs2";
                        logger.Info("Settings-Datei ohne Datenbank, Default verwendet");
                    }
                    // The connection is opened before any cutoff is computed, so a connection
                    // failure stops the run before anything is deleted.
                    PSQLCon.Open();

                    // Ping confirms the server answers on the open connection; the log line below
                    // records that before any deletion starts.
                    PSQLCon.Ping();
                    logger.Info("Bereinigen: Server ist erreichbar");

                    // The cutoff is 15 August at the start of the current school year, taken from
                    // the date part of the local clock.
                    DateTime GrenzDatum = DateTime.Now.Date;
                    // July to December count toward the school year starting that August, January
                    // to June toward the one that started the previous August. In March the cutoff
                    // is 15 August of the previous year; in October it is 15 August of the same
                    // year. In July or early August it is the coming 15 August, so rows up to that
                    // day are removed too.
                    if (GrenzDatum.Month >= 7)
                    {
                        GrenzDatum = new DateTime(GrenzDatum.Year, 8, 15);
                    }
                    else
                    {
                        GrenzDatum = new DateTime(GrenzDatum.Year - 1, 8, 15);
                    }
                    try
                    {
                        // Rows with datum_krank strictly before the cutoff are deleted, a row
                        // dated exactly on the cutoff stays, and rows with a null date are kept
                        // because the comparison is not true for them.
                        PgSqlCommand cmdBereinigen = new PgSqlCommand("delete FROM velnelia_sabs2.\"Absenzs\"  where \"Absenzs\".datum_krank < @Datum", PSQLCon);
                        cmdBereinigen.Parameters.Clear();
                        // The cutoff is passed as a parameter rather than concatenated into the
                        // SQL text, so its format does not depend on the local culture.
                        cmdBereinigen.Parameters.Add(new PgSqlParameter("@Datum", GrenzDatum));
                        // A timeout of 0 lets this delete run without a time limit; the commands
                        // after it keep the provider's default timeout.
                        cmdBereinigen.CommandTimeout = 0;
                        cmdBereinigen.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        // Returning here skips every later table. The using block still disposes
                        // the connection, so the Close call at the end is not needed on this path.
                        return;
                    }

                    // Attestpflichts
                    try
                    {
                        // Attestpflichts rows are compared on their ab column; this delete never
                        // runs if the one above failed.
                        PgSqlCommand cmdBereinigen = new PgSqlCommand("delete FROM velnelia_sabs2.\"Attestpflichts\"  where \"Attestpflichts\".ab < @Datum", PSQLCon);
                        cmdBereinigen.Parameters.Clear();
                        cmdBereinigen.Parameters.Add(new PgSqlParameter("@Datum", GrenzDatum));
                        cmdBereinigen.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        return;
                    }
                    // MIBE
                    try
                    {
                        // MIBE_Buchung also uses its ab column as the date to compare.
                        PgSqlCommand cmdBereinigen = new PgSqlCommand("delete FROM velnelia_sabs2.\"MIBE_Buchung\"  where \"MIBE_Buchung\".ab < @Datum", PSQLCon);
                        cmdBereinigen.Parameters.Clear();
                        cmdBereinigen.Parameters.Add(new PgSqlParameter("@Datum", GrenzDatum));
                        cmdBereinigen.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        return;
                    }

                    // Sanzimmers
                    try
                    {
                        // Sanzimmers follows the same pattern on ab; a failure here leaves the
                        // tables before it already cleared.
                        PgSqlCommand cmdBereinigen = new PgSqlCommand("delete FROM velnelia_sabs2.\"Sanzimmers\"  where \"Sanzimmers\".ab < @Datum", PSQLCon);
                        cmdBereinigen.Parameters.Clear();
                        cmdBereinigen.Parameters.Add(new PgSqlParameter("@Datum", GrenzDatum));
                        cmdBereinigen.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        return;
                    }
                    // Sondertag
                    try
                    {
                        // Datum is quoted because PostgreSQL folds unquoted identifiers to lower
                        // case and would not find the capitalised column.
                        PgSqlCommand cmdBereinigen = new PgSqlCommand("delete FROM velnelia_sabs2.\"Sondertags\"  where \"Sondertags\".\"Datum\" < @Datum", PSQLCon);
                        cmdBereinigen.Parameters.Clear();
                        cmdBereinigen.Parameters.Add(new PgSqlParameter("@Datum", GrenzDatum));
                        cmdBereinigen.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        return;
                    }
                    // Verspaetung
                    try
                    {
                        // A Zeitpunkt on the cutoff day itself, even at midnight, is not before
                        // the cutoff, so it stays.
                        PgSqlCommand cmdBereinigen = new PgSqlCommand("delete FROM velnelia_sabs2.\"Verspaetungs\"  where \"Verspaetungs\".\"Zeitpunkt\" < @Datum", PSQLCon);
                        cmdBereinigen.Parameters.Clear();
                        cmdBereinigen.Parameters.Add(new PgSqlParameter("@Datum", GrenzDatum));
                        cmdBereinigen.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        return;
                    }
                    // Nachforschung
                    try
                    {
                        // Nachforschungs use the same Zeitpunkt rule as the delays above.
                        PgSqlCommand cmdBereinigen = new PgSqlCommand("delete FROM velnelia_sabs2.\"Nachforschungs\"  where \"Nachforschungs\".\"Zeitpunkt\" < @Datum", PSQLCon);
                        cmdBereinigen.Parameters.Clear();
                        cmdBereinigen.Parameters.Add(new PgSqlParameter("@Datum", GrenzDatum));
                        cmdBereinigen.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        return;
                    }
                    // InternAbwesend
                    try
                    {
                        // InternAbwesends are matched on the day column Tag.
                        PgSqlCommand cmdBereinigen = new PgSqlCommand("delete FROM velnelia_sabs2.\"InternAbwesends\"  where \"InternAbwesends\".\"Tag\" < @Datum", PSQLCon);
                        cmdBereinigen.Parameters.Clear();
                        cmdBereinigen.Parameters.Add(new PgSqlParameter("@Datum", GrenzDatum));
                        cmdBereinigen.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        return;
                    }
                    // Kurs
                    try
                    {
                        // Kurs is emptied completely with no date condition, so every course row
                        // goes regardless of any date.
                        PgSqlCommand cmdBereinigen = new PgSqlCommand("delete FROM velnelia_sabs2.\"Kurs\"  ", PSQLCon);
                        cmdBereinigen.Parameters.Clear();
                        cmdBereinigen.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        return;
                    }

                    // Kursliste bereinigen
                    try
                    {
                        // KursSchuelers is also emptied completely; no parameter is bound because
                        // the statement has none.
                        PgSqlCommand cmdBereinigen = new PgSqlCommand("delete FROM velnelia_sabs2.\"KursSchuelers\"  ", PSQLCon);
                        cmdBereinigen.Parameters.Clear();
                        cmdBereinigen.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        return;
                    }
                    // Kursstunden
                    try
                    {
                        // Kursstundens is the last table emptied without a condition.
                        PgSqlCommand cmdBereinigen = new PgSqlCommand("delete FROM velnelia_sabs2.\"Kursstundens\"  ", PSQLCon);
                        cmdBereinigen.Parameters.Clear();
                        cmdBereinigen.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        return;
                    }
                    // Kurstermine
                    try
                    {
                        // Unlike the other course tables, Kurstermins are deleted only up to the
                        // cutoff, so course dates from the current school year survive even though
                        // the course rows were removed above.
                        PgSqlCommand cmdBereinigen = new PgSqlCommand("delete FROM velnelia_sabs2.\"Kurstermins\" where \"Kurstermins\".\"Datum\" < @Datum", PSQLCon);
                        cmdBereinigen.Parameters.Clear();
                        cmdBereinigen.Parameters.Add(new PgSqlParameter("@Datum", GrenzDatum));
                        cmdBereinigen.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        return;
                    }
                    // Nachrichten
                    try
                    {
                        // Nachrichtens are filtered by their Zeit_Erfasst column.
                        PgSqlCommand cmdBereinigen = new PgSqlCommand("delete FROM velnelia_sabs2.\"Nachrichtens\" where \"Nachrichtens\".\"Zeit_Erfasst\" < @Datum", PSQLCon);
                        cmdBereinigen.Parameters.Clear();
                        cmdBereinigen.Parameters.Add(new PgSqlParameter("@Datum", GrenzDatum));
                        cmdBereinigen.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        return;
                    }
                    // hausaufgaben
                    try
                    {
                        // Hausaufgabes are filtered by their lower-case erfasst column.
                        PgSqlCommand cmdBereinigen = new PgSqlCommand("delete FROM velnelia_sabs2.\"Hausaufgabes\" where \"Hausaufgabes\".\"erfasst\" < @Datum", PSQLCon);
                        cmdBereinigen.Parameters.Clear();
                        cmdBereinigen.Parameters.Add(new PgSqlParameter("@Datum", GrenzDatum));
                        cmdBereinigen.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        return;
                    }
                    // Klassenbuch
                    try
                    {
                        // Klassenbuches are the last dated table; reaching the end of this block
                        // means every delete ran.
                        PgSqlCommand cmdBereinigen = new PgSqlCommand("delete FROM velnelia_sabs2.\"Klassenbuches\" where \"Klassenbuches\".\"Datum\" < @Datum", PSQLCon);
                        cmdBereinigen.Parameters.Clear();
                        cmdBereinigen.Parameters.Add(new PgSqlParameter("@Datum", GrenzDatum));
                        cmdBereinigen.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        MessageBox.Show("Es konnten nicht alle Daten des alten Schuljahres bereinigt werden" + Environment.NewLine + ex.ToString());
                        return;
                    }



                    // Success is reported only after all fifteen deletes ran without an exception;
                    // a delete that matched no rows still counts as success.
                    MessageBox.Show("alte Daten erfolgreich bereinigt");
                    
                    PSQLCon.Close();
                }
            }
            catch (Exception ex)
            {
                // Only failures outside the per-table blocks arrive here, such as connection, port
                // or ping errors, and they are logged without informing the user.
                logger.Error(ex.ToString());
            }
        }
    }
}
