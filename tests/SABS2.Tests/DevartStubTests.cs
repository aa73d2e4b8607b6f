using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SABS2.Tests
{
    /// <summary>The replacement of Devart.Data.PostgreSql where the program's own callers rest on it and no other test goes.</summary>
    public class DevartStubTests
    {
        [Fact]
        public void Falsches_Passwort_im_Verbindungstest_gibt_PgSqlException()
        {
            using (var f = DBSetupTests.Formular())
            {
                Dialoge.Feld<TextBox>(f, "tb_passwort").Text = "falsch";
                Assert.Empty(Dialoge.Beantworten(() => Dialoge.Klick(f, "btn_con_test_Click")));
                // The form's catch (PgSqlException) lets the English server message through to the role check, which shows it.
                string text = Dialoge.Feld<TextBox>(f, "textBox1").Text;
                Assert.DoesNotContain("erfolgreich per Ping", text);
                Assert.Contains("Fehler: Devart.Data.PostgreSql.PgSqlException", text);
                Assert.False(Dialoge.Feld<Button>(f, "btn_create_db").Enabled);
            }
        }

        [Fact]
        public void PgSqlAlerter_Test_empfaengt_die_Signale_von_Notify_und_erneuert_den_Kontext()
        {
            // A database of its own: the alerter PgSqlAlerter_Test starts is never stopped, it ends when the database is dropped.
            using (new TestDb())
            {
                var alt = Program.ctx;
                PGSqlContext.PgSqlAlerter_Test();
                PGSqlContext.Notify();
                for (var ende = DateTime.Now.AddSeconds(10); Program.ctx == alt && DateTime.Now < ende; Thread.Sleep(20)) { }
                Assert.NotSame(alt, Program.ctx);
                Thread.Sleep(500);   // the further signals of Notify renew it again
            }
        }
    }
}
