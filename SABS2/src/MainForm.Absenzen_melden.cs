/*
 * Refreshes the main form's class list, pupil list and day view (absences, sick-room visits, late
 * arrivals, counts and hashtags), and records absences, exemptions and leaves.
 * Klassenauflistung_erneuern renews the shared Program.ctx, rebinds the classes, reselects the
 * current one so that bs_klassen_CurrentChanged fills the pupil list, and then calls
 * ABsenzen_erneuern; the date picker and the class filter checkbox also call ABsenzen_erneuern.
 * The report buttons pass an Absenzenart and a channel label to Absenz_erfassen, and holding Ctrl
 * lets the user choose single lessons. Befreiung_erfassen and Beurlaubung_erfassen_einfach save
 * one or two Absenz rows per selected pupil and then give a report object to frm_Berichte for
 * preview or printing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;
using NLog;
using VELNELIA_Tools;
using SABS2.Forms;
using System.Data.Entity;
using NPG_ID_Sync;

namespace SABS2
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Rebuilds the class list from a freshly renewed context, restores the selection and pupil
        /// list, recolours the messages menu entry and refreshes the day view. Exceptions in the
        /// first block are logged as fatal and rethrown, so the message colouring and the absence
        /// refresh then don't run.
        /// </summary>
        private void Klassenauflistung_erneuern()
        {
            try
            {
                Program.context_erneuern(); // In der Mainform muss der Context immer "frisch" sein, also bei jedem ASV-Import erneut abgerufen werden!!!
                // Hidden classes are left out; the school number, grade and class name are
                // combined with + into one sort key rather than compared field by field.
                List<Klasse> klassen = Program.ctx.Klassen.Where(k => k.Ausblenden == false).OrderBy(t => t.Schule.Schulnummer + t.Jahrgangsstufe + t.Klassenbezeichnung).ToList();
                bs_klassen.DataSource = klassen;
                bs_klassen.ResetBindings(true);
                // Mono's list loses its selection with the old list and leaves the pupils of the old
                // context: select the current class again and show its pupils, as .NET does.
                lb_Klassen.SelectedItem = bs_klassen.Current;
                // Calling the handler directly fills bs_schueler from the newly selected class
                // even when no CurrentChanged event fires; with checkBox1 on it also runs
                // ABsenzen_erneuern, which runs again at the end of this method.
                bs_klassen_CurrentChanged(bs_klassen, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform, Klassenauflistung erneuern:" + Environment.NewLine + ex.ToString());
                throw ex;
            }

            // Red on yellow flags at least one message marked fuerSek that is not yet erledigt;
            // otherwise the entry copies the colours of the Datei menu item.
            if (Program.ctx.Nachrichten.Any(n => n.fuerSek == true & n.erledigt == false))
            {
                TS_Nachrichten.BackColor = Color.Red;
                TS_Nachrichten.ForeColor = Color.Yellow;
            }
            else
            {
                TS_Nachrichten.BackColor = dateiToolStripMenuItem.BackColor;
                TS_Nachrichten.ForeColor = dateiToolStripMenuItem.ForeColor;
            }

            ABsenzen_erneuern();
        }

        /// <summary>
        /// Rebuilds everything shown for the day in dtp_Anzeige. Any exception is logged as fatal
        /// and swallowed, so lists after the failing step keep whatever was bound before.
        /// </summary>
        private void ABsenzen_erneuern()
        {
            try
            {
                var dt = dtp_Anzeige.Value.Date;
                // This takes every pupil with at least one absence record of any kind on the day;
                // dt holds only the date part, so it matches datum_krank values stored at
                // midnight, as the record methods below store them.
                List<Schueler> alle_ohne_Entschuldigung = Program.ctx.Schuelers.Where(s => s.Absenzen_des_Schuelers.Any(a => a.datum_krank == dt)).ToList();
                if (checkBox1.Checked)
                {
                    // The class filter compares by reference with bs_klassen.Current, so pupils
                    // and classes must come from the same context instance.
                    alle_ohne_Entschuldigung = alle_ohne_Entschuldigung.Where(p => p.Klasse == bs_klassen.Current).ToList();
                }

                List<Tagesabsenz> absenzen = new List<Tagesabsenz>();

                foreach (var item in alle_ohne_Entschuldigung)
                {
                    // GetTagesabsenz yields one row per pupil; the rest of this method reads it
                    // through its s1–s12 slots, JGS, Klasse, Schueler and Hashtags.
                    absenzen.Add(item.GetTagesabsenz(dt));
                }



                if (chk_Kontrolle.Checked == true)
                {
                    // With chk_Kontrolle on, only rows where at least one of the twelve lesson
                    // slots is red remain; | does not short-circuit, so all twelve slots are read
                    // for every row.
                    absenzen = absenzen.Where(t => t.s1.Farbe == Color.Red | t.s2.Farbe == Color.Red | t.s3.Farbe == Color.Red | t.s4.Farbe == Color.Red | t.s5.Farbe == Color.Red | t.s6.Farbe == Color.Red | t.s7.Farbe == Color.Red | t.s8.Farbe == Color.Red | t.s9.Farbe == Color.Red | t.s10.Farbe == Color.Red | t.s11.Farbe == Color.Red | t.s12.Farbe == Color.Red).ToList();
                }
                if (chk_group_Klassen.Checked == true)
                {
                    // The grouped order joins grade, class, surname and first name into one string
                    // key, so the pupils of a class stay together.
                    absenzen = absenzen.OrderBy(t => t.JGS + t.Klasse + t.Schueler.Nachname + t.Schueler.Vorname).ToList();
                }
                else
                {
                    // Without grouping, pupils are sorted by surname followed by first name,
                    // across all classes.
                    absenzen = absenzen.OrderBy(t => t.Schueler.Nachname + t.Schueler.Vorname).ToList();
                }
                // Mono's grid moves to the old position while binding; keep it inside the new list.
                bs_absenzen.Position = Math.Min(bs_absenzen.Position, absenzen.Count - 1);
                bs_absenzen.DataSource = absenzen;
                bs_absenzen.ResetBindings(true);


                // The whole Sanzimmer table is loaded before filtering, so the .Date comparison
                // runs in memory, where Entity Framework 6 queries cannot translate DateTime.Date.
                // Only visits of that day that still have the result im_Sanzimmer are listed.
                List<Sanzimmer> san = Program.ctx.Sanzimmer.ToList().Where(p => p.ab.Date == dt.Date && p.Resultat == SanResultat.im_Sanzimmer).ToList();
                bs_san.DataSource = san;
                lb_san.DataSource = bs_san;
                bs_san.ResetBindings(true);

                // dtp_Anzeige.Value.Date becomes a constant before the query runs, so only late
                // arrivals whose Zeitpunkt is that day at exactly midnight are found. The sort by
                // VollerName_mit_Klasse runs in memory after loading.
                var spaet = Program.ctx.Verspaetungen.Where(v => v.Zeitpunkt == dtp_Anzeige.Value.Date).ToList();
                spaet = spaet.OrderBy(s => s.Schueler.VollerName_mit_Klasse).ToList();
                bs_spaet.DataSource = spaet;
                lb_spaet.DataSource = bs_spaet;
                bs_san.ResetBindings(true);



                // These three counts come from the context for the whole day and ignore the class
                // and red-lesson filters applied to the grid above.
                ts_Lbl_Anzahl_Absenzen.Text = "Absenzen gesamt: " + Program.ctx.get_Anzahl_Absenzen(dt).ToString();
                ts_Lbl_Anzahl_Befreit.Text = "davon befreit: " + Program.ctx.get_Anzahl_Befreit(dt).ToString();
                ts_Lbl_Anzahl_Beurlaubt.Text = "davon beurlaubt: " + Program.ctx.get_Anzahl_Beurlaubt(dt).ToString();

                List<string> hashtags = new List<string>();
                foreach (Tagesabsenz t in absenzen)
                {
                    hashtags.AddRange(t.Hashtags);
                }
                // Hashtags of the rows shown are grouped case-insensitively. The group key is the
                // lower-case form, and groups with more occurrences come first.
                var ht = hashtags.GroupBy(s => s.ToLowerInvariant())
                .OrderByDescending(h => h.Count());
                // The list view is cleared and rebuilt on each refresh; each item's Tag holds the
                // lower-case key.
                lv_Hashtags.Items.Clear();
                foreach (var item in ht)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Tag = item.Key;
                    // These are the rows whose hashtags contain the key in any casing. Every group
                    // comes from such rows, so this set is never empty.
                    var SchuelerMitHashtag = absenzen.Where(t => t.Hashtags.Count(h => h.ToLowerInvariant() == item.Key.ToLowerInvariant()) > 0);
                    List<string> SchuelerInListe = new List<string>();
                    foreach (Tagesabsenz ab in SchuelerMitHashtag)
                    {
                        SchuelerInListe.Add(ab.Schueler.VollerName_mit_Klasse);
                        // The tooltip and text are rewritten for each pupil, so only the values
                        // after the last one remain. Example: two pupils tagged "#Fieber" and
                        // "#fieber" give the key "#fieber", the text "#fieber (2)" and a tooltip
                        // listing both names.
                        lvi.ToolTipText = string.Format("{0} Schüler mit Hashtag {1}\n--------------------------------\n{2}", SchuelerInListe.Count().ToString(), item.Key, string.Join("\n", SchuelerInListe));
                        // The test counts occurrences, but the number in brackets counts pupils,
                        // so one pupil carrying the same tag twice shows "(1)".
                        if (item.Count() > 1)
                        {
                            lvi.Text = item.Key + " ("+ SchuelerInListe.Count() +")";
                        }
                        else
                        {
                            lvi.Text = item.Key;
                        }
                    }
                    lv_Hashtags.Items.Add(lvi);
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform, Absenzen erneuern:" + Environment.NewLine + ex.ToString());
            }
        }
        /// <summary>
        /// Fills the pupil list from the class selected in lb_Klassen, sorted by VollerName, and
        /// ignores any error while binding. With checkBox1 (current class only) on, the absences
        /// depend on the class, so they are refreshed too.
        /// </summary>
        private void bs_klassen_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                if (lb_Klassen.SelectedItem != null)
                {
                    bs_schueler.DataSource = ((Klasse)lb_Klassen.SelectedItem).SchuelerinKlasse.OrderBy(s => s.VollerName).ToList();
                    bs_schueler.ResetBindings(true);

                    lb_schueler.DataSource = bs_schueler;
                    lb_schueler.Refresh();
                }
            }
            catch (Exception)
            { }
            if (checkBox1.Checked == true)
            {
                ABsenzen_erneuern();
            }
        }
        /// <summary>
        /// Manual refresh: renews the context and reloads classes, pupils and the day view.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Klassenauflistung_erneuern();
        }
        /// <summary>
        /// Whenever bs_schueler gets a new data source, the bound controls re-read the whole list.
        /// </summary>
        private void bs_schueler_DataSourceChanged(object sender, EventArgs e)
        {
            bs_schueler.ResetBindings(true);
        }

        /// <summary>
        /// Shows the panel in red while any day other than today is displayed, resets the end date
        /// of a multi-day report to the shown day and refreshes the view.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            if (dtp_Anzeige.Value.Date != DateTime.Now.Date)
            {
                panel1.BackColor = Color.Red;
            }
            else
            {
                panel1.BackColor = SystemColors.Control;
            }
            dtp_krankbis.Value = dtp_Anzeige.Value;
            ABsenzen_erneuern();
        }

        /// <summary>
        /// While only the current class is shown, grouping by class is disabled; the view is
        /// refreshed in either case.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                chk_group_Klassen.Enabled = false;
            }
            else
            {
                chk_group_Klassen.Enabled = true;
            }
            ABsenzen_erneuern();
        }

        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        #region Absenzen melden per Telefon, Fax, ...

        /// <summary>
        /// Reports kind entschuldigt with the channel "Telefon" and the remark text. With Ctrl
        /// held, frm_Stundenauswahl asks for the lessons and its twelve flags are passed;
        /// cancelling that dialog records nothing. After recording, the remark is cleared and the
        /// end date is reset.
        /// </summary>
        private void btn_telefon_Click(object sender, EventArgs e)
        {
            // Only the exact modifier Keys.Control counts as Ctrl; Ctrl held with Shift or Alt
            // takes the plain path.
            if (ModifierKeys != Keys.Control)
            {
                // The fourth argument is fixed to true here, while btn_fehlt_Click passes the
                // user's answer about reporting several days.
                Absenz_erfassen(Absenzenart.entschuldigt, "Telefon", txt_bemerkung.Text, true);
                txt_bemerkung.Text = string.Empty;
                dtp_krankbis.Value = dtp_Anzeige.Value;
            }
            if (ModifierKeys == Keys.Control)
            {
                frm_Stundenauswahl frm = new frm_Stundenauswahl();
                if (frm.StundenAbfragen() == DialogResult.OK)
                {
                    Absenz_erfassen(Absenzenart.entschuldigt, "Telefon", txt_bemerkung.Text, true, frm.s1, frm.s2, frm.s3, frm.s4, frm.s5, frm.s6, frm.s7, frm.s8, frm.s9, frm.s10, frm.s11, frm.s12);
                    txt_bemerkung.Text = string.Empty;
                    dtp_krankbis.Value = dtp_Anzeige.Value;
                }
            }

            // Unlike the other channels, the three-day notice for a single selected pupil comes
            // after recording, and it appears even when the lesson dialog was cancelled.
            if (lb_schueler.SelectedItems.Count == 1)
            {
                Schueler s = (Schueler)lb_schueler.SelectedItems[0];
                Mehr_als_3_Tage_Hinweis(s);
            }
        }

        /// <summary>
        /// Follows the same flow as the telephone report but uses kind SE and the channel "Fax";
        /// the three-day notice for a single selected pupil comes first.
        /// </summary>
        private void btn_fax_Click(object sender, EventArgs e)
        {
            if (lb_schueler.SelectedItems.Count == 1)
            {
                Schueler s = (Schueler)lb_schueler.SelectedItems[0];
                Mehr_als_3_Tage_Hinweis(s);
            }
            if (ModifierKeys != Keys.Control)
            {
                Absenz_erfassen(Absenzenart.SE, "Fax", txt_bemerkung.Text, true);
                txt_bemerkung.Text = string.Empty;
                dtp_krankbis.Value = dtp_Anzeige.Value;
            }
            if (ModifierKeys == Keys.Control)
            {
                frm_Stundenauswahl frm = new frm_Stundenauswahl();
                if (frm.StundenAbfragen() == DialogResult.OK)
                {
                    Absenz_erfassen(Absenzenart.SE, "Fax", txt_bemerkung.Text, true, frm.s1, frm.s2, frm.s3, frm.s4, frm.s5, frm.s6, frm.s7, frm.s8, frm.s9, frm.s10, frm.s11, frm.s12);
                    txt_bemerkung.Text = string.Empty;
                    dtp_krankbis.Value = dtp_Anzeige.Value;
                }
            }
        }

        /// <summary>
        /// Reports kind entschuldigt with the channel "E-Mail"; the three-day notice comes before
        /// recording.
        /// </summary>
        private void btn_email_Click(object sender, EventArgs e)
        {
            if (lb_schueler.SelectedItems.Count == 1)
            {
                Schueler s = (Schueler)lb_schueler.SelectedItems[0];
                Mehr_als_3_Tage_Hinweis(s);
            }
            if (ModifierKeys != Keys.Control)
            {
                Absenz_erfassen(Absenzenart.entschuldigt, "E-Mail", txt_bemerkung.Text, true);
                txt_bemerkung.Text = string.Empty;
                dtp_krankbis.Value = dtp_Anzeige.Value;
            }
            if (ModifierKeys == Keys.Control)
            {
                frm_Stundenauswahl frm = new frm_Stundenauswahl();
                if (frm.StundenAbfragen() == DialogResult.OK)
                {
                    Absenz_erfassen(Absenzenart.entschuldigt, "E-Mail", txt_bemerkung.Text, true, frm.s1, frm.s2, frm.s3, frm.s4, frm.s5, frm.s6, frm.s7, frm.s8, frm.s9, frm.s10, frm.s11, frm.s12);
                    txt_bemerkung.Text = string.Empty;
                    dtp_krankbis.Value = dtp_Anzeige.Value;
                }
            }
        }

        /// <summary>
        /// Reports kind entschuldigt with the channel "Bote"; the three-day notice comes before
        /// recording.
        /// </summary>
        private void btn_bote_Click(object sender, EventArgs e)
        {
            if (lb_schueler.SelectedItems.Count == 1)
            {
                Schueler s = (Schueler)lb_schueler.SelectedItems[0];
                Mehr_als_3_Tage_Hinweis(s);
            }
            if (ModifierKeys != Keys.Control)
            {
                Absenz_erfassen(Absenzenart.entschuldigt, "Bote", txt_bemerkung.Text, true);
                txt_bemerkung.Text = string.Empty;
                dtp_krankbis.Value = dtp_Anzeige.Value;
            }
            if (ModifierKeys == Keys.Control)
            {
                frm_Stundenauswahl frm = new frm_Stundenauswahl();
                if (frm.StundenAbfragen() == DialogResult.OK)
                {
                    Absenz_erfassen(Absenzenart.entschuldigt, "Bote", txt_bemerkung.Text, true, frm.s1, frm.s2, frm.s3, frm.s4, frm.s5, frm.s6, frm.s7, frm.s8, frm.s9, frm.s10, frm.s11, frm.s12);
                    txt_bemerkung.Text = string.Empty;
                    dtp_krankbis.Value = dtp_Anzeige.Value;
                }
            }
        }

        /// <summary>
        /// Reports kind SE with the channel "schriftlich"; the three-day notice comes before
        /// recording.
        /// </summary>
        private void btn_schrifltich_Click(object sender, EventArgs e)
        {
            if (lb_schueler.SelectedItems.Count == 1)
            {
                Schueler s = (Schueler)lb_schueler.SelectedItems[0];
                Mehr_als_3_Tage_Hinweis(s);
            }
            if (ModifierKeys != Keys.Control)
            {
                Absenz_erfassen(Absenzenart.SE, "schriftlich", txt_bemerkung.Text, true);
                txt_bemerkung.Text = string.Empty;
                dtp_krankbis.Value = dtp_Anzeige.Value;
            }
            if (ModifierKeys == Keys.Control)
            {
                frm_Stundenauswahl frm = new frm_Stundenauswahl();
                if (frm.StundenAbfragen() == DialogResult.OK)
                {
                    Absenz_erfassen(Absenzenart.SE, "schriftlich", txt_bemerkung.Text, true, frm.s1, frm.s2, frm.s3, frm.s4, frm.s5, frm.s6, frm.s7, frm.s8, frm.s9, frm.s10, frm.s11, frm.s12);
                    txt_bemerkung.Text = string.Empty;
                    dtp_krankbis.Value = dtp_Anzeige.Value;
                }
            }
        }


        /// <summary>
        /// Reports kind fehlt with no lesson choice. When the end date differs from the shown day,
        /// a Yes/No/Cancel prompt decides: Yes passes true for several days, No passes false, and
        /// Cancel records nothing and keeps the remark.
        /// </summary>
        private void btn_fehlt_Click(object sender, EventArgs e)
        {
            bool mehr_als_1_tag = false;
            if (dtp_Anzeige.Value.Date != dtp_krankbis.Value.Date)
            {
                DialogResult result = MessageBox.Show("Schüler wirklich für mehrere Tage als fehlend melden?", "Vorsicht!!!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                if (result == DialogResult.Yes)
                {
                    mehr_als_1_tag = true;
                }
                if (result == DialogResult.No)
                {
                    mehr_als_1_tag = false;
                }
                if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            Absenz_erfassen(Absenzenart.fehlt, "fehlt", txt_bemerkung.Text, mehr_als_1_tag);
            txt_bemerkung.Text = string.Empty;
            dtp_krankbis.Value = dtp_Anzeige.Value;
        }


        #endregion

        #region Befreiung, Beurlaubung

        /// <summary>
        /// For each selected pupil, records an exemption from a given time on the shown day, saves
        /// it and previews or prints an exemption form. Any error, including a time that can't be
        /// parsed, is logged as fatal and rethrown. Each pupil is saved before the next one, so a
        /// failure part-way leaves the earlier pupils stored.
        /// </summary>
        private void Befreiung_erfassen(bool preview)
        {
            try
            {
                // Only the hour and minute of the parsed value are used; the date comes from
                // dtp_Anzeige.
                DateTime dt_one = DateTime.Parse(mtb_befreitab.Text);

                foreach (var item in lb_schueler.SelectedItems)
                {
                    var Sch = (Schueler)item;
                    // Lesson sN is marked when the time of day of Program.Option.sNa is at or
                    // after the exemption time. Example: with an exemption from 10:30, a lesson at
                    // 10:45 gets true, one at 09:45 gets false and one at exactly 10:30 gets true.
                    // The pupil is looked up again by ASV_id with Single, which throws if no pupil
                    // or more than one pupil has that id.
                    Absenz abs = new Absenz
                    {
                        Art = Absenzenart.befreit,
                        datum_krank = dtp_Anzeige.Value.Date,
                        befreit_Ab = new DateTime(dtp_Anzeige.Value.Year, dtp_Anzeige.Value.Month, dtp_Anzeige.Value.Day, dt_one.Hour, dt_one.Minute, 0, DateTimeKind.Local),
                        s1 = Program.Option.s1a.TimeOfDay >= dt_one.TimeOfDay,
                        s2 = Program.Option.s2a.TimeOfDay >= dt_one.TimeOfDay,
                        s3 = Program.Option.s3a.TimeOfDay >= dt_one.TimeOfDay,
                        s4 = Program.Option.s4a.TimeOfDay >= dt_one.TimeOfDay,
                        s5 = Program.Option.s5a.TimeOfDay >= dt_one.TimeOfDay,
                        s6 = Program.Option.s6a.TimeOfDay >= dt_one.TimeOfDay,
                        s7 = Program.Option.s7a.TimeOfDay >= dt_one.TimeOfDay,
                        s8 = Program.Option.s8a.TimeOfDay >= dt_one.TimeOfDay,
                        s9 = Program.Option.s9a.TimeOfDay >= dt_one.TimeOfDay,
                        s10 = Program.Option.s10a.TimeOfDay >= dt_one.TimeOfDay,
                        s11 = Program.Option.s11a.TimeOfDay >= dt_one.TimeOfDay,
                        s12 = Program.Option.s12a.TimeOfDay >= dt_one.TimeOfDay,
                        Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == Sch.ASV_id),
                        Bearbeitet_durch_id = Program.AngemeldeterUser.User_id,
                        DatumInfo = DateTime.Now,
                        Info = "Befreit",
                        Bemerkung = tb_Befreiung.Text
                    };
                    if (chk_bef_zeit_uebernehmen.Checked)
                    {
                        // With the checkbox on, the remark starts with the time, for example
                        // "befreit ab: 10:30 Uhr", followed by a new line; the printed reason also
                        // gets this prefix.
                        abs.Bemerkung = "befreit ab: " + abs.befreit_Ab.ToShortTimeString() + " Uhr" + Environment.NewLine + abs.Bemerkung;
                    }

                    Program.ctx.Absenzen.Add(abs);
                    // Saving here, once per pupil, stores the row before any form is shown or
                    // printed.
                    Program.ctx.SaveChanges();

                    Befreiung Bef = new Befreiung();
                    // The form uses the list item itself, not the pupil reloaded from the context.
                    Bef.Schueler = Sch;
                    Bef.ab = abs.befreit_Ab;
                    Bef.Grund = abs.Bemerkung;

                    // The form texts come from Program.Option, and the school name comes from the
                    // licence data.
                    Bef.Bef_Infotext = Program.Option.Bef_Infotext;
                    Bef.Bef_Unterschriftenfeld1 = Program.Option.Bef_Unterschriftenfeld1;
                    Bef.Bef_Unterschriftenfeld2 = Program.Option.Bef_Unterschriftenfeld2;
                    Bef.Bef_Unterschriftenfeld3 = Program.Option.Bef_Unterschriftenfeld3;
                    Bef.Schulname = Program.GlobalData.Lizenz.Schulname;
                    Bef.Text_unten = Program.Option.Bef_Infotext;

                    // Preview always opens the form; otherwise the form is printed only when
                    // Bef_direkt_drucken is set. The two calls differ only in their last argument.
                    if (preview == true)
                    {
                        frm_Berichte frm = new frm_Berichte();
                        frm.Befreiung_drucken(Bef, true, true);
                    }
                    else
                    {
                        if (Program.Option.Bef_direkt_drucken == true)
                        {
                            frm_Berichte frm = new frm_Berichte();
                            frm.Befreiung_drucken(Bef, true, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// For each selected pupil, records a leave on the date in dtp_Beurlaubung for the lessons
        /// ticked in chk_Beu_01 to chk_Beu_12, optionally adds an SE record and an InternAbwesend
        /// mark, saves, and then previews or prints a leave form. Errors are logged as fatal and
        /// rethrown; pupils already saved stay stored.
        /// </summary>
        private void Beurlaubung_erfassen_einfach(bool preview, bool InternAbwesend, bool gilt_als_SE)
        {
            try
            {
                foreach (var item in lb_schueler.SelectedItems)
                {
                    Schueler Sch = (Schueler)item;
                    // The pupil is looked up again in Program.ctx by ASV_id with Single, which
                    // throws if there is no match or more than one.
                    Absenz abs = new Absenz
                    {
                        Art = Absenzenart.beurlaubt,
                        datum_krank = dtp_Beurlaubung.Value.Date,
                        s1 = chk_Beu_01.Checked,
                        s2 = chk_Beu_02.Checked,
                        s3 = chk_Beu_03.Checked,
                        s4 = chk_Beu_04.Checked,
                        s5 = chk_Beu_05.Checked,
                        s6 = chk_Beu_06.Checked,
                        s7 = chk_Beu_07.Checked,
                        s8 = chk_Beu_08.Checked,
                        s9 = chk_Beu_09.Checked,
                        s10 = chk_Beu_10.Checked,
                        s11 = chk_Beu_11.Checked,
                        s12 = chk_Beu_12.Checked,
                        Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == Sch.ASV_id),
                        Bearbeitet_durch_id = Program.AngemeldeterUser.User_id,
                        DatumInfo = DateTime.Now,
                        Info = "Beurlaubt",
                        Bemerkung = tb_Beurlaubung.Text
                    };
                    // The record is only added here; the single SaveChanges further down writes it
                    // together with the other rows.
                    Program.ctx.Absenzen.Add(abs);

                    #region Absenz s.o. wird auch als SE gemeldet
                    // A second absence of kind SE (written excuse) with the same lessons makes the
                    // leave count as an excused absence as well.
                    if (gilt_als_SE == true) //SE
                    {
                        Absenz abs_s = new Absenz
                        {
                            Art = Absenzenart.SE,
                            datum_krank = dtp_Beurlaubung.Value.Date,
                            s1 = chk_Beu_01.Checked,
                            s2 = chk_Beu_02.Checked,
                            s3 = chk_Beu_03.Checked,
                            s4 = chk_Beu_04.Checked,
                            s5 = chk_Beu_05.Checked,
                            s6 = chk_Beu_06.Checked,
                            s7 = chk_Beu_07.Checked,
                            s8 = chk_Beu_08.Checked,
                            s9 = chk_Beu_09.Checked,
                            s10 = chk_Beu_10.Checked,
                            s11 = chk_Beu_11.Checked,
                            s12 = chk_Beu_12.Checked,
                            Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == Sch.ASV_id),
                            Bearbeitet_durch_id = Program.AngemeldeterUser.User_id,
                            DatumInfo = DateTime.Now,
                            Info = "Beurlaubt",
                            Bemerkung = tb_Beurlaubung.Text
                        };
                        Program.ctx.Absenzen.Add(abs_s);
                    }
                    #endregion

                    // The form covers the one day in dtp_Beurlaubung with a single Beu_Stunden
                    // entry that mirrors the same twelve checkboxes.
                    Beurlaubung Beu = new Beurlaubung();
                    Beu.Schueler = Sch;
                    Beu.ab = abs.datum_krank.Date;
                    Beu.Grund = abs.Bemerkung;

                    Beu_Stunden Beu_std = new Beu_Stunden();
                    Beu_std.Tag = dtp_Beurlaubung.Value.Date;
                    Beu_std.s01 = chk_Beu_01.Checked;
                    Beu_std.s02 = chk_Beu_02.Checked;
                    Beu_std.s03 = chk_Beu_03.Checked;
                    Beu_std.s04 = chk_Beu_04.Checked;
                    Beu_std.s05 = chk_Beu_05.Checked;
                    Beu_std.s06 = chk_Beu_06.Checked;
                    Beu_std.s07 = chk_Beu_07.Checked;
                    Beu_std.s08 = chk_Beu_08.Checked;
                    Beu_std.s09 = chk_Beu_09.Checked;
                    Beu_std.s10 = chk_Beu_10.Checked;
                    Beu_std.s11 = chk_Beu_11.Checked;
                    Beu_std.s12 = chk_Beu_12.Checked;
                    Beu.betroffene_Stunden.Add(Beu_std);

                    #region Texte
                    Beu.Beu_Infotext = Program.Option.Beu_Infotext;
                    Beu.Beu_Unterschriftenfeld1 = Program.Option.Beu_Unterschriftenfeld1;
                    Beu.Beu_Unterschriftenfeld2 = Program.Option.Beu_Unterschriftenfeld2;
                    Beu.Beu_Unterschriftenfeld3 = Program.Option.Beu_Unterschriftenfeld3;
                    Beu.Schulname = Program.GlobalData.Lizenz.Schulname;
                    Beu.Text_unten = Program.Option.Beu_Infotext;

                    #endregion

                    if (InternAbwesend == true)
                    {
                        // The mark is added only when none exists yet for this pupil and day, so
                        // repeated leaves on one day keep a single InternAbwesend entry; the check
                        // queries the stored data.
                        if (Program.ctx.InternAbwesend.Any(i => i.Schueler.ASV_id == abs.Schueler.ASV_id && i.Tag == abs.datum_krank) == false)
                        {
                            InternAbwesend intab = new InternAbwesend
                            {
                                Schueler = Program.ctx.Schuelers.Single(s => s.ASV_id == Sch.ASV_id),
                                Tag = abs.datum_krank.Date
                            };
                            Program.ctx.InternAbwesend.Add(intab);
                        }

                    }

                    // One save per pupil stores the leave, the optional SE absence and the
                    // optional mark together.
                    Program.ctx.SaveChanges();
                    // Preview always shows the form; without preview, the form is printed only
                    // when Beu_direkt_drucken is set.
                    if (preview == true)
                    {
                        frm_Berichte frm = new frm_Berichte();
                        frm.Beurlaubung_drucken(Beu, true, true);
                    }
                    if (preview == false)
                    {
                        if (Program.Option.Beu_direkt_drucken == true)
                        {
                            frm_Berichte frm = new frm_Berichte();
                            frm.Beurlaubung_drucken(Beu, true, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                throw ex;
            }
        }
        #endregion

    }
}
