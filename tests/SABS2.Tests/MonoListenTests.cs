/*
 * Tests grids and list boxes under Mono that shrink beneath the current row or react to
 * right-clicks. Each test builds its data through the Start helpers and shows a form with
 * Start.Zeigen. It clicks a row by taking that row's display rectangle and calling the control's
 * protected OnMouseDown and OnMouseUp through Start.Aufruf. It then runs the form's handler
 * through Dialoge and checks the bound list or a fresh database context. Message boxes along the
 * way are answered through Dialoge.Beantworten.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;
using SABS2.Forms;
using Xunit;

namespace SABS2.Tests
{
    /// <summary>
    /// Grids and lists under Mono, driven as a click reaches them (the control's own mouse-down, which
    /// also runs the form's handler): lists that get shorter under the current row, right-clicks.
    /// </summary>
    public class MonoListenTests : IClassFixture<TestDb>
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts logged in as admin.
        /// </summary>
        public MonoListenTests() => Start.Admin();

        /// <summary>A click with the given button on row r of a grid.</summary>
        static void Klick(DataGridView g, int r, MouseButtons b = MouseButtons.Left)
        {
            // The first visible column is used because a hidden column has no display rectangle; a
            // point two pixels inside the cell's top-left corner lands on row r.
            var z = g.GetCellDisplayRectangle(g.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, r, false);
            Maus(g, b, z.X + 2, z.Y + 2);
        }

        /// <summary>A click with the given button on item i of a list.</summary>
        static void Klick(ListBox lb, int i, MouseButtons b = MouseButtons.Left)
        {
            // A point two pixels inside the item's rectangle counts as a hit on item i.
            var z = lb.GetItemRectangle(i);
            Maus(lb, b, z.X + 2, z.Y + 2);
        }

        static void Maus(Control c, MouseButtons b, int x, int y)
        {
            // A single click count; a down and an up with the same arguments make one complete
            // click.
            var m = new MouseEventArgs(b, 1, x, y, 0);
            Start.Aufruf(c, "OnMouseDown", m);
            Start.Aufruf(c, "OnMouseUp", m);
        }

        /// <summary>
        /// Creates the class with the named pupils, sorted by surname so callers can index them
        /// alphabetically, and gives each pupil one absence of the given kind on the given day.
        /// </summary>
        static Schueler[] Fehlen(string klasse, DateTime tag, Absenzenart art, params string[] namen)
        {
            var s = Start.Klasse(klasse, null, namen).SchuelerinKlasse.OrderBy(x => x.Nachname).ToArray();
            foreach (var x in s) x.Absenzen_des_Schuelers.Add(Start.Abs(tag, art));
            Program.ctx.SaveChanges();
            return s;
        }

        [Fact] // The last row deleted
        public void Erweitertes_Loeschen_der_letzten_Zeile()
        {
            var s = Start.Klasse(null, null, "Adam").SchuelerinKlasse.Single();
            // Absences on Heute-3, Heute-2 and Heute-1. Row 2 is Heute-1, and removing it empties
            // the grid's last row, leaving the two older days as checked below.
            for (int i = 3; i > 0; i--) s.Absenzen_des_Schuelers.Add(Start.Abs(Start.Heute.AddDays(-i), Absenzenart.fehlt));
            Program.ctx.SaveChanges();
            using (var f = new Frm_erweitertes_loeschen(s))
            {
                Start.Zeigen(f);
                Klick(Dialoge.Feld<DataGridView>(f, "dgv_Details"), 2);
                // The backup box is ticked and the confirmation is answered Yes.
                Dialoge.Feld<CheckBox>(f, "chk_sicherung").Checked = true;
                Dialoge.Beantworten(() => Dialoge.Klick(f, "btn_löschen_Click"), null, DialogResult.Yes);
                Assert.Equal(new[] { Start.Heute.AddDays(-3), Start.Heute.AddDays(-2) }, Start.Liste<Absenz>(f, "bs_details").Select(a => a.datum_krank));
                f.Close();
            }
        }

        [Fact] // "alles OK" on the last pupil
        public void Kontrolle_alles_ok_beim_letzten_Schueler()
        {
            DateTime tag = Start.Heute.AddDays(-30);
            // Bach and Cramer miss the same day a month ago; row 1 of the pupil grid is Cramer,
            // the last pupil.
            var s = Fehlen(null, tag, Absenzenart.fehlt, "Bach", "Cramer");
            using (var f = new frm_Kontrolle(tag))
            {
                Start.Zeigen(f);
                Klick(Dialoge.Feld<DataGridView>(f, "dgv_Schueler"), 1);
                Dialoge.Klick(f, "btn_alles_ok_Click");
                // After "alles OK" only Bach is left in the form's list.
                Assert.Equal(new[] { s[0].ASV_id }, Start.Liste<Tagesabsenz>(f, "bs_absenzen").Select(t => t.Schueler.ASV_id));
                f.Close();
            }
            string id = s[1].ASV_id;
            // A fresh context reads the stored state: Cramer's absence must now be an attest.
            Assert.True(new PGSqlContext().Absenzen.Any(a => a.Schueler.ASV_id == id && a.Art == Absenzenart.Attest));
        }

        [Fact] // The last open day excused by double-click (an attest, on attest duty)
        public void Schnell_abhaken_des_letzten_offenen_Tages()
        {
            var s = Start.Klasse(null, null, "Dorn").SchuelerinKlasse.Single();
            // Two missed days, 11 and 12 March 2024, both after the attest duty that starts on 1
            // March.
            foreach (int d in new[] { 11, 12 }) s.Absenzen_des_Schuelers.Add(Start.Abs(new DateTime(2024, 3, d), Absenzenart.fehlt));
            s.Attestpflicht.Add(new Attestpflicht { ab = new DateTime(2024, 3, 1) });
            Program.ctx.SaveChanges();
            using (var f = new Frm_Absenzen_Entschuldigen(s.Klasse))
            {
                Start.Zeigen(f);
                // Selects the pupil; the form's own click handler then loads that pupil's days.
                Klick(Dialoge.Feld<DataGridView>(f, "dgv_schueler"), 0);
                Dialoge.Klick(f, "dataGridView1_Click");
                var dgv = Dialoge.Feld<DataGridView>(f, "dgv_absenzen");
                // Row 1 is the later day, 12 March; once it is excused it is the only entry in the
                // bs_entsch list.
                Klick(dgv, 1);
                Dialoge.Beantworten(() => Start.Aufruf(f, "dgv_absenzen_CellDoubleClick", dgv, new DataGridViewCellEventArgs(1, 1)), null, DialogResult.Yes);
                // The database alert refreshes the form, as a click on the pupil does.
                Dialoge.Klick(f, "dataGridView1_Click");
                Assert.Equal(new[] { new DateTime(2024, 3, 12) }, Start.Liste<Tagesabsenz>(f, "bs_entsch").Select(t => t.Datum));
                f.Close();
            }
        }

        [Fact] // The last booking deleted in the overview and in the pupil's bookings
        public void MIBE_letzte_Buchung_loeschen()
        {
            var kl = Start.Klasse(null, null, "Egger", "Falk");
            var s = kl.SchuelerinKlasse.OrderBy(x => x.Nachname).ToArray();
            foreach (var x in new[] { s[0], s[0], s[1] })
                x.MIBE_Buchungen_des_Schuelers.Add(new MIBE_Buchung { ab = new DateTime(2037, x.MIBE_Buchungen_des_Schuelers.Count + 1, 1), bis = new DateTime(2037, x.MIBE_Buchungen_des_Schuelers.Count + 1, 20), Mo_Art = Buchungsart.Essen });
            Program.ctx.SaveChanges();
            // The overview is expected to list every booking in the database, so its last row is
            // alle - 1.
            int alle = Program.ctx.MIBE_Buchungen.Count();
            using (var f = new Frm_MIBE_Buchungsuebersicht())
            {
                Start.Zeigen(f);
                Klick(Dialoge.Feld<DataGridView>(f, "dgv_Buchungen"), alle - 1);
                Dialoge.Beantworten(() => Dialoge.Klick(f, "btn_loeschen_Click"), null, DialogResult.Yes);
                Assert.Equal(alle - 1, Start.Liste<MIBE_Buchung>(f, "bs_Buchungen").Count);
                f.Close();
            }
            using (var f = new Frm_MIBE_Buchungen_proSchueler(s[0]))
            {
                Start.Zeigen(f);
                // Row 1 of Egger's own list is the February booking, so only January must remain.
                Klick(Dialoge.Feld<DataGridView>(f, "dgv_Buchungen"), 1);
                Dialoge.Beantworten(() => Dialoge.Klick(f, "btn_loeschen_Click"), null, DialogResult.Yes);
                Assert.Equal(new[] { new DateTime(2037, 1, 1) }, Start.Liste<MIBE_Buchung>(f, "bs_Buchungen").Select(b => b.ab));
                f.Close();
            }
        }

        [Fact] // "jetzt gekommen" on the grid's last row
        public void Jetzt_gekommen_in_der_letzten_Zeile()
        {
            // s1a is set to Start.Heute so lesson 1 has begun by now; further down it moves to the
            // last second of the day so that now falls before it.
            Program.Option.s1a = Start.Heute;
            // Both pupils of class Z12 are in KS state today. Zobel, s[1], is the one the late
            // list must hold after the first menu click.
            var s = Fehlen("Z12", Start.Heute, Absenzenart.KS, "Zander", "Zobel");
            using (var mf = new MainForm())
            {
                Start.Zeigen(mf);
                var dgv = Dialoge.Feld<DataGridView>(mf, "dgv_absenzen");
                int n = dgv.Rows.Count;
                // A right-click on a cell of the row (Mono's grid keeps only that cell selected).
                Klick(dgv, n - 1, MouseButtons.Right);
                Dialoge.Beantworten(() => Dialoge.Klick(mf, "jetztGekommenToolStripMenuItem_Click"), null, DialogResult.Yes);
                // The grid is reloaded as the database alert would do it, and must then be one row
                // shorter.
                Start.Aufruf(mf, "ABsenzen_erneuern");
                Assert.Equal(n - 1, dgv.Rows.Count);
                Assert.Contains(Start.Liste<Verspaetung>(mf, "bs_spaet"), v => v.Schueler.ASV_id == s[1].ASV_id);

                // Before lesson 1 the absence is deleted at once, without a late entry.
                Program.Option.s1a = Start.Heute.AddDays(1).AddSeconds(-1);
                // Zander's row is found by id, since the earlier removal changed which row is
                // where.
                Klick(dgv, dgv.Rows.Cast<DataGridViewRow>().Single(r => ((Tagesabsenz)r.DataBoundItem).Schueler.ASV_id == s[0].ASV_id).Index, MouseButtons.Right);
                var texte = Dialoge.Beantworten(() => Dialoge.Klick(mf, "jetztGekommenToolStripMenuItem_Click"), null, DialogResult.Yes);
                // Restored right after the menu click.
                Program.Option.s1a = Start.Heute;
                // The last message shown is the notice that lessons have not begun.
                Assert.StartsWith("Der Untericht hat noch nicht begonnen", texte.Last());
                string id = s[0].ASV_id;
                using (var ctx = new PGSqlContext())
                    Assert.False(ctx.Absenzen.Any(a => a.Schueler.ASV_id == id) || ctx.Verspaetungen.Any(v => v.Schueler.ASV_id == id));
                mf.Close();
            }
        }

        [Fact] // The day row's details, the second entry of the day deleted
        public void Absenzendetails_letzten_Eintrag_loeschen()
        {
            var s = Start.Klasse(null, null, "Haas").SchuelerinKlasse.Single();
            // Two entries on one day, lessons 1-2 and 3-4. Row 1 is the second entry, so one entry
            // is left after the delete.
            s.Absenzen_des_Schuelers.Add(Start.Abs(Start.Heute, Absenzenart.fehlt, 1, 2));
            s.Absenzen_des_Schuelers.Add(Start.Abs(Start.Heute, Absenzenart.fehlt, 3, 4));
            Program.ctx.SaveChanges();
            using (var f = new Frm_Absenzendetails(s, Start.Heute))
            {
                Start.Zeigen(f);
                Klick(Dialoge.Feld<DataGridView>(f, "dgv_Absenzendetail"), 1, MouseButtons.Right);
                Dialoge.Beantworten(() => Dialoge.Klick(f, "eintragLöschenToolStripMenuItem_Click"), null, DialogResult.Yes);
                Assert.Single(Start.Liste<Absenz>(f, "bs_AbsenzenDetail"));
                f.Close();
            }
        }

        /// <summary>MainForm on the given class, its pupil list shown.</summary>
        static MainForm Klasse_zeigen(Klasse kl)
        {
            var mf = new MainForm();
            Start.Zeigen(mf);
            var lb = Dialoge.Feld<ListBox>(mf, "lb_Klassen");
            // Selects the class by id, then calls the binding source's change handler directly so
            // the pupil list is filled.
            lb.SelectedIndex = lb.Items.Cast<Klasse>().ToList().FindIndex(k => k.KlassenID == kl.KlassenID);
            Start.Aufruf(mf, "bs_klassen_CurrentChanged", null, EventArgs.Empty);
            return mf;
        }

        [Fact] // A right-click on another pupil, then "ins Sanzimmer", then the sick-room tab
        public void Rechtsklick_waehlt_nur_den_geklickten_Schueler()
        {
            Program.Option.Samstag = Program.Option.Sonntag = true;
            var kl = Start.Klasse(null, null, "Berger", "Fischer", "Gruber");
            using (var mf = Klasse_zeigen(kl))
            {
                var lb = Dialoge.Feld<ListBox>(mf, "lb_schueler");
                // A left click on Fischer, then a right click on Gruber: only Gruber, the
                // right-clicked pupil, may go to the sick room, as the database check after the
                // form closes shows.
                Klick(lb, 1);
                Klick(lb, 2, MouseButtons.Right);
                Dialoge.Klick(mf, "insSanzimmerToolStripMenuItem_Click");
                // The sick-room tab, first shown with the stay in its list (refreshed as the database alert does).
                Start.Aufruf(mf, "ABsenzen_erneuern");
                Dialoge.Feld<TabControl>(mf, "tabControl2").SelectedTab = Dialoge.Feld<TabPage>(mf, "tab_san");
                Application.DoEvents();
                // TopIndex 0 means the sick-room list is scrolled to its start.
                Assert.Equal(0, Dialoge.Feld<ListBox>(mf, "lb_san").TopIndex);
                mf.Close();
            }
            Assert.Equal(new[] { "Gruber" }, new PGSqlContext().Sanzimmer.Where(x => x.Schueler.Klasse.KlassenID == kl.KlassenID).Select(x => x.Schueler.Nachname));
        }

        [Fact] // The class list refreshed, as the database alert does after every save: a pupil deleted meanwhile is gone
        public void Schuelerliste_nach_erneuerter_Klassenliste()
        {
            // An extra class means the class list holds more than one entry, so the unchanged
            // selected index is a real check.
            Start.Klasse(null, null, "Kurz");
            var kl = Start.Klasse(null, null, "Ilg", "Jahn");
            using (var mf = Klasse_zeigen(kl))
            {
                var lb = Dialoge.Feld<ListBox>(mf, "lb_Klassen");
                int i = lb.SelectedIndex;
                // A separate context deletes Jahn, a change made outside the form's own context.
                using (var ctx2 = new PGSqlContext())
                {
                    ctx2.Schuelers.Remove(ctx2.Schuelers.Single(x => x.ASV_id == kl.KlassenID + "Jahn"));
                    ctx2.SaveChanges();
                }
                Start.Aufruf(mf, "Klassenauflistung_erneuern");
                // After the class list is renewed the same class stays selected and its pupil list
                // no longer shows Jahn.
                Assert.Equal(i, lb.SelectedIndex);
                Assert.Equal(new[] { "Ilg" }, Dialoge.Feld<ListBox>(mf, "lb_schueler").Items.Cast<Schueler>().Select(x => x.Nachname));
                mf.Close();
            }
        }

        [Fact] // The week view's pupil list: a click below the last pupil starts no drag
        public void Wochenansicht_Klick_unter_den_letzten_Schueler()
        {
            var s = Start.Klasse(null, null, "Lang").SchuelerinKlasse.Single();
            using (var lz = new LZ_MainForm(s.Klasse, true, new List<Klasse>()))
            {
                Start.Zeigen(lz);
                var lb = Dialoge.Feld<ListBox>(lz, "lb_schueler");
                // Five pixels below the only item's bottom edge, so no item is hit and nothing may
                // be selected.
                Maus(lb, MouseButtons.Left, 2, lb.GetItemRectangle(0).Bottom + 5);
                Assert.Null(lb.SelectedItem);
                lz.Close();
            }
        }

        [Fact] // The week view's day-row menu "intern abwesend" after a right-click on a row
        public void Wochenansicht_intern_abwesend_per_Rechtsklick()
        {
            // Lang and Moser both miss today; in today's weekday grid, row 1 is Moser.
            var s = Fehlen(null, Start.Heute, Absenzenart.fehlt, "Lang", "Moser");
            using (var lz = new LZ_MainForm(s[0].Klasse, true, new List<Klasse>()))
            {
                Start.Zeigen(lz);
                // DayOfWeek counts from Sunday = 0, so the array gives the grid of today's
                // weekday.
                var dgv = Dialoge.Feld<DataGridView>(lz, "dgv_" + new[] { "Sonntag", "Montag", "Dienstag", "Mittwoch", "Donnerstag", "Freitag", "Samstag" }[(int)Start.Heute.DayOfWeek]);
                Klick(dgv, 1, MouseButtons.Right);
                var cm = Dialoge.Feld<ContextMenuStrip>(lz, "cm_Absenzen");
                // The context menu a right-click opens (WM_CONTEXTMENU), on the grid.
                Start.Aufruf(dgv, "WndProc", Message.Create(dgv.Handle, 0x7B, dgv.Handle, (IntPtr)(-1)));
                // PerformClick runs the menu item while the context menu is open.
                Dialoge.Feld<ToolStripMenuItem>(lz, "internAbwesendUmschaltenToolStripMenuItem").PerformClick();
                cm.Close();
                lz.Close();
            }
            string id = s[1].ASV_id;
            // Moser, the right-clicked row 1, must now have an internal absence in the database.
            Assert.True(new PGSqlContext().InternAbwesend.Any(i => i.Schueler.ASV_id == id));
        }
    }
}
