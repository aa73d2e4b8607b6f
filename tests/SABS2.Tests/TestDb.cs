/*
 * Builds the PostgreSQL database that one test class shares through xUnit's class fixture, and
 * drops it when the fixture is disposed. The constructor creates the login role when missing, a
 * database with a random name owned by that role, and the schema. It then points
 * Program.GlobalData at the database and calls Starten. Starten migrates to the latest schema and
 * adds the admin user and the options row only when they are absent, so it can also run against an
 * existing database.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using Npgsql;
using SABS2.Code;
using SABS2.Entities;

namespace SABS2.Tests
{
    /// <summary>
    /// An empty database with the program's role, database and schema velnelia_sabs2, made as
    /// frm_DB_erstellen makes them, on which the start's steps ran (see Starten). Program.ctx and
    /// Program.Option then point at it. Dispose drops the database.
    /// </summary>
    public sealed class TestDb : IDisposable
    {
        /// <summary>
        /// Falls back to d only when the variable is unset; an empty value is used as it stands.
        /// </summary>
        static string Env(string n, string d) => Environment.GetEnvironmentVariable(n) ?? d;
        static readonly string Host = Env("SABS_TEST_PGHOST", "localhost"), Port = Env("SABS_TEST_PGPORT", "5432");
        public const string Rolle = "sabs2_test_app", Passwort = "sabs2_test_app";
        /// <summary>
        /// Ten hex digits of a new Guid give every fixture instance its own database.
        /// </summary>
        public readonly string Name = "sabs_t_" + Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>Runs sql as the superuser of the tests on database db.</summary>
        public static object Superuser(string db, string sql)
        {
            using (var con = new NpgsqlConnection($"Host={Host};Port={Port};Username={Env("SABS_TEST_PGUSER", "sabs_test")};Password={Env("SABS_TEST_PGPASSWORD", "sabs_test")};Database={db}"))
            {
                con.Open();
                // ExecuteScalar returns the first column of the first row, or null for statements
                // that return no rows. Each call opens and closes its own connection.
                return new NpgsqlCommand(sql, con).ExecuteScalar();
            }
        }

        public TestDb()
        {
            // The role outlives each database and is shared by all fixtures, so the DO block
            // creates it only when pg_roles does not list it yet.
            Superuser("postgres", $"DO $$BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname='{Rolle}') THEN CREATE ROLE \"{Rolle}\" ENCRYPTED PASSWORD '{Passwort}' NOSUPERUSER INHERIT NOCREATEDB NOCREATEROLE NOREPLICATION LOGIN; END IF; END$$;");
            Superuser("postgres", $"create Database \"{Name}\" owner \"{Rolle}\" encoding 'utf8'");
            // Runs on the new database as superuser, but the role owns the schema.
            Superuser(Name, $"create Schema velnelia_sabs2 AUTHORIZATION \"{Rolle}\"");
            Program.GlobalData.SABSPGServer = new sabs_PG_Server { server = Host, port = Port, Datenbank = Name, DBUser = Rolle, DBPasswort = Passwort };
            Starten();
        }

        /// <summary>
        /// Program.Main's steps behind the licence check and the settings file: context,
        /// initializer, Initialize(true), the admin user and the options row.
        /// </summary>
        public static void Starten()
        {
            Program.context_erneuern();
            // Initialize(true) forces the migrating initializer to run even when a context was
            // already initialized in this process.
            Database.SetInitializer(new MigrateDatabaseToLatestVersion<PGSqlContext, SABS2.Migrations.Configuration>());
            Program.ctx.Database.Initialize(true);
            var ctx = Program.ctx;
            if (ctx.Users.Count(u => u.Username == "admin") == 0)
            {
                ctx.Users.Add(new User { Username = "admin", IsAdmin = true, IsSek = true, PWHash = pwhash.getpwhash("geheim"), PWmustChange = true, User_id = 0 });
                ctx.SaveChanges();
            }
            // When an options row already exists, it is reused and nothing else is written.
            if (ctx.Optionen.Any())
            {
                Program.Option = ctx.Optionen.First();
                return;
            }
            Optionen o = new Optionen { OPtionkey = 1, grosseSchrift = false, nmtransfer = true, nmpgdb = string.Empty, nmpgport = 5432, nmpgserver = string.Empty, ESIS_Enabled = false, ESIS_IMAP_Port = 993, ESIS_IMAP_Server = string.Empty, ESIS_IMAP_User = string.Empty, ESIS_IMAP_PW = string.Empty };
            // Twelve periods, each with a start (a) and an end (e). For example, i = 0 sets s1a to
            // 08:00, i = 1 sets s1e to 08:45, and i = 23 sets s12e to 18:15.
            string[] zeiten = { "08:00", "08:45", "08:45", "09:30", "09:45", "10:30", "10:30", "11:15", "11:30", "12:15", "12:15", "13:00", "13:15", "14:00", "14:00", "14:45", "15:00", "15:45", "15:45", "16:30", "16:45", "17:30", "17:30", "18:15" };
            for (int i = 0; i < 24; i++)
                typeof(Optionen).GetProperty("s" + (i / 2 + 1) + (i % 2 == 0 ? "a" : "e")).SetValue(o, DateTime.Parse(zeiten[i]));
            // Program's private Beu_Bef_Optionen_Init is called through reflection on the new row
            // before the row is saved.
            typeof(Program).GetMethod("Beu_Bef_Optionen_Init", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { o });
            ctx.Optionen.Add(o);
            ctx.SaveChanges();
            Program.Option = ctx.Optionen.First();
        }

        public void Dispose()
        {
            // Disposing the context and clearing Npgsql's pools closes pooled connections to the
            // database. FORCE ends any other sessions, so the DROP can run.
            Program.ctx?.Dispose();
            NpgsqlConnection.ClearAllPools();
            Superuser("postgres", $"DROP DATABASE IF EXISTS \"{Name}\" WITH (FORCE)");
        }
    }
}
