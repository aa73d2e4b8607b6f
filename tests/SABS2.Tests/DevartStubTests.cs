using System;
using System.Threading;
using Devart.Data.PostgreSql;
using Xunit;

namespace SABS2.Tests
{
    /// <summary>The replacement of Devart.Data.PostgreSql against the local PostgreSQL, used the way the program's callers use it.</summary>
    public class DevartStubTests
    {
        static string Env(string k, string d) { return Environment.GetEnvironmentVariable(k) ?? d; }
        static readonly string Host = Env("SABS_TEST_PGHOST", "localhost"), Port = Env("SABS_TEST_PGPORT", "5432"),
            User = Env("SABS_TEST_PGUSER", "sabs_test"), Pw = Env("SABS_TEST_PGPASSWORD", "sabs_test");

        // As Program.Main builds its connection test.
        static PgSqlConnection MainCon(string password, string db)
        {
            var c = new PgSqlConnection { Host = Host, Port = int.Parse(Port), UserId = User, Password = password };
            c.SslOptions.Mode = SslMode.Require;
            c.Database = db;
            return c;
        }
        // As Program.Main builds the alerter's connection.
        static string TriggerConString(string db)
        {
            return String.Format("user id={0};password={1};host={2};port={3};database={4};Schema=velnelia_sabs2;character set=utf8", User, Pw, Host, Port, db);
        }

        static void WithDatabase(Action<string> test)
        {
            string db = "sabs_devart_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var c = MainCon(Pw, "postgres")) { c.Open(); new PgSqlCommand("CREATE DATABASE " + db, c).ExecuteNonQuery(); }
            try
            {
                using (var c = new PgSqlConnection(TriggerConString(db)))
                {
                    c.Open();
                    new PgSqlCommand("CREATE SCHEMA velnelia_sabs2; CREATE TABLE velnelia_sabs2.\"Absenzs\"(id int, datum_krank timestamp)", c).ExecuteNonQuery();
                }
                test(db);
            }
            finally
            {
                Npgsql.NpgsqlConnection.ClearAllPools();
                using (var c = MainCon(Pw, "postgres")) { c.Open(); new PgSqlCommand("DROP DATABASE " + db + " WITH (FORCE)", c).ExecuteNonQuery(); }
            }
        }

        [Fact]
        public void Main_connection_test_opens_over_ssl_and_pings()
        {
            using (var c = MainCon(Pw, "postgres"))
            {
                c.Open();
                c.Ping();
                Assert.Equal(true, new PgSqlCommand("SELECT ssl FROM pg_stat_ssl WHERE pid = pg_backend_pid()", c).ExecuteScalar());
                Assert.StartsWith("15", c.ServerVersion);
            }
        }

        [Fact]
        public void Wrong_password_and_missing_database_give_PgSqlException_with_sqlstate()
        {
            var ex = Assert.Throws<PgSqlException>(() => MainCon("falsch", "postgres").Open());
            Assert.Equal("28P01", ex.ErrorCode);
            Assert.Contains(User, ex.Message);
            Assert.Equal("3D000", Assert.Throws<PgSqlException>(() => MainCon(Pw, "gibt_es_nicht_db").Open()).ErrorCode);
        }

        [Fact]
        public void Notify_on_trigger_event_reaches_alerter_started_as_in_Main_and_Signal_sends_each_event()
        {
            WithDatabase(db =>
            {
                var alerter = new PgSqlAlerter(new PgSqlConnection(TriggerConString(db)), "event1,event2,trigger event");
                var got = new System.Collections.Concurrent.BlockingCollection<string>();
                int stopped = 0, mainThread = Thread.CurrentThread.ManagedThreadId, alertThread = 0;
                alerter.Alert += (s, e) => { alertThread = Thread.CurrentThread.ManagedThreadId; got.Add(e.EventName + "|" + e.Message); };
                alerter.Stopped += (s, e) => stopped++;
                alerter.Start();
                try
                {
                    using (var c = new PgSqlConnection(TriggerConString(db))) { c.Open(); new PgSqlCommand("NOTIFY \"trigger event\", 'x'", c).ExecuteNonQuery(); }
                    Assert.True(got.TryTake(out string a, 10000));
                    Assert.Equal("trigger event|x", a);
                    Assert.NotEqual(mainThread, alertThread);

                    // As PGSqlContext.Notify: a closed connection, a comma list, an event nobody listens to.
                    var notifier = new PgSqlAlerter { Connection = new PgSqlConnection(TriggerConString(db)) };
                    notifier.Signal("event2,unknown event,event1");
                    Assert.True(got.TryTake(out a, 10000)); Assert.Equal("event2|", a);
                    Assert.True(got.TryTake(out a, 10000)); Assert.Equal("event1|", a);
                }
                finally { alerter.Stop(); }
                Assert.Equal(1, stopped);
            });
        }

        [Fact]
        public void Parameter_commands_as_SJ_Bereinigen_and_NMTransfer_run_under_the_schema_search_path()
        {
            WithDatabase(db =>
            {
                using (var c = new PgSqlConnection(TriggerConString(db)))
                {
                    c.Open();
                    // No schema in the SQL: the Schema key sets the search path.
                    new PgSqlCommand("INSERT INTO \"Absenzs\" VALUES (1, '2020-01-10'), (2, '2030-01-10')", c).ExecuteNonQuery();
                    var cmd = new PgSqlCommand("delete FROM velnelia_sabs2.\"Absenzs\"  where \"Absenzs\".datum_krank < @Datum", c);
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add(new PgSqlParameter("@Datum", new DateTime(2025, 8, 15)));
                    cmd.CommandTimeout = 0;
                    Assert.Equal(1, cmd.ExecuteNonQuery());

                    cmd = new PgSqlCommand("SELECT id FROM \"Absenzs\" WHERE (datum_krank > :ab)", c);
                    cmd.Parameters.Add(new PgSqlParameter("ab", new DateTime(2025, 8, 15)));
                    Assert.Equal(2, cmd.ExecuteScalar());
                }
            });
        }
    }
}
