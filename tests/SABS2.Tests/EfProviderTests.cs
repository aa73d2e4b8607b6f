using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Model;
using System.Linq;
using Devart.Data.PostgreSql.Entity;
using SABS2.Tests.EfModell;
using Xunit;

namespace SABS2.Tests.EfModell
{
    // A small code-first model shaped like the program's entities (string key, identity, enum, DateTime?,
    // lazy collections, many-to-many), to prove the EF provider until the program's own queries compile.
    public enum Art { krank = 0, beurlaubtAntrag = 1, Befreit = 2 }
    public class Klasse
    {
        [Key] public string KlassenID { get; set; }
        public string Klassenbezeichnung { get; set; }
        public int Jahrgangsstufe { get; set; }
        public virtual ICollection<Schueler> SchuelerinKlasse { get; set; }
    }
    public class Schueler
    {
        [Key, MaxLength(128)] public string ASV_id { get; set; }
        public string Nachname { get; set; }
        public string Vorname { get; set; }
        [Required] public virtual Klasse Klasse { get; set; }
        public virtual ICollection<Absenz> Absenzen_des_Schuelers { get; set; }
        public virtual ICollection<Kurs> BelegteKurse { get; set; }
    }
    public class Absenz
    {
        [Key] public int Absenz_id { get; set; }
        public DateTime datum_krank { get; set; }
        public DateTime? bis { get; set; }
        public Art Art { get; set; }
        public string Bemerkung { get; set; }
        public decimal Betrag { get; set; }
        public double Faktor { get; set; }
        public long Gross { get; set; }
        public bool Entschuldigt { get; set; }
        public byte[] Daten { get; set; }
        [Required] public virtual Schueler Schueler { get; set; }
    }
    public class Kurs
    {
        [Key] public int Kurs_ID { get; set; }
        public string Kursbezeichnung { get; set; }
        public virtual ICollection<Schueler> SchuelerinKurs { get; set; }
    }
    public class EfTestContext : DbContext
    {
        public EfTestContext(DbConnection con) : base(con, true) { }
        public DbSet<Klasse> Klassen { get; set; }
        public DbSet<Schueler> Schuelers { get; set; }
        public DbSet<Absenz> Absenzen { get; set; }
        public DbSet<Kurs> Kurse { get; set; }
    }
    public class EfTestMigrations : DbMigrationsConfiguration<EfTestContext>
    {
        public EfTestMigrations() { AutomaticMigrationsEnabled = true; }
    }
}

namespace SABS2.Tests
{
    public class EfProviderTests
    {
        static string Env(string k, string d) { return Environment.GetEnvironmentVariable(k) ?? d; }
        static string ConString(string db)
        {
            return String.Format("user id={0};password={1};host={2};port={3};database={4};Schema=velnelia_sabs2;character set=utf8",
                Env("SABS_TEST_PGUSER", "sabs_test"), Env("SABS_TEST_PGPASSWORD", "sabs_test"), Env("SABS_TEST_PGHOST", "localhost"), Env("SABS_TEST_PGPORT", "5432"), db);
        }
        // As PGSqlContext.getcon builds its connection.
        static DbConnection Con(string db)
        {
            var c = DbProviderFactories.GetFactory("Devart.Data.PostgreSql").CreateConnection();
            c.ConnectionString = ConString(db);
            return c;
        }
        static object Scalar(string db, string sql)
        {
            using (var c = Con(db)) { c.Open(); var cmd = c.CreateCommand(); cmd.CommandText = sql; return cmd.ExecuteScalar(); }
        }

        /// <summary>Creates the database through the provider and migrations (as Program.Main does), runs the test, drops it.</summary>
        static void WithDatabase(Action<string> test)
        {
            string db = "sabs_ef_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                Database.SetInitializer(new MigrateDatabaseToLatestVersion<EfTestContext, EfTestMigrations>(true));
                using (var ctx = new EfTestContext(Con(db))) ctx.Database.Initialize(true);
                test(db);
            }
            finally
            {
                Npgsql.NpgsqlConnection.ClearAllPools();
                Scalar("postgres", "DROP DATABASE IF EXISTS " + db + " WITH (FORCE)");
            }
        }

        static void Fill(EfTestContext ctx)
        {
            var k5 = new Klasse { KlassenID = "K5", Klassenbezeichnung = "5a", Jahrgangsstufe = 5 };
            var k10 = new Klasse { KlassenID = "K10", Klassenbezeichnung = "10b", Jahrgangsstufe = 10 };
            var anna = new Schueler { ASV_id = "S1", Nachname = "Muster", Vorname = " Anna ", Klasse = k5 };
            var ben = new Schueler { ASV_id = "S2", Nachname = "Beispiel_%", Vorname = "Ben", Klasse = k10 };
            var cem = new Schueler { ASV_id = "S3", Nachname = "Celik", Vorname = "Cem", Klasse = k10 };
            ctx.Schuelers.AddRange(new[] { anna, ben, cem });
            ctx.Absenzen.Add(new Absenz { Schueler = anna, datum_krank = new DateTime(2024, 3, 4), Art = Art.krank, Betrag = 1.5m, Faktor = 0.25, Gross = 1L << 40, Daten = new byte[] { 1, 2, 255 } });
            ctx.Absenzen.Add(new Absenz { Schueler = anna, datum_krank = new DateTime(2024, 3, 5, 10, 30, 0), bis = new DateTime(2024, 3, 8), Art = Art.beurlaubtAntrag, Bemerkung = "Kur", Betrag = 2m });
            ctx.Absenzen.Add(new Absenz { Schueler = ben, datum_krank = new DateTime(2024, 3, 4), Art = Art.Befreit, Entschuldigt = true });
            ctx.Kurse.Add(new Kurs { Kursbezeichnung = "Chor", SchuelerinKurs = new List<Schueler> { anna, cem } });
            ctx.SaveChanges();
        }

        [Fact]
        public void Migrations_create_the_schema_and_linq_queries_run_on_postgresql()
        {
            WithDatabase(db =>
            {
                // Tables land in the connection's schema, the history table included.
                Assert.Equal(5L, Scalar(db, "SELECT count(*) FROM information_schema.tables WHERE table_schema = 'velnelia_sabs2' AND table_name IN ('Schuelers','Klasses','Absenzs','Kurs','KursSchuelers')"));
                Assert.Equal(1L, Scalar(db, "SELECT count(*) FROM velnelia_sabs2.\"__MigrationHistory\""));
                using (var ctx = new EfTestContext(Con(db)))
                {
                    Fill(ctx);
                    Assert.True(ctx.Absenzen.Local.All(a => a.Absenz_id > 0));
                    DateTime dt = new DateTime(2024, 3, 4), spaet = new DateTime(2024, 3, 6);
                    var ids = new List<string> { "S1", "S3" };
                    string pre = "Bei", teil = "ust";
                    Art befreit = Art.Befreit;
                    Assert.Equal("S2", ctx.Absenzen.Where(a => a.Art == befreit && a.Entschuldigt).Select(a => a.Schueler.ASV_id).Single());
                    Assert.Equal(new[] { "S1", "S2" }, ctx.Schuelers.Where(s => s.Absenzen_des_Schuelers.Any(a => a.datum_krank == dt)).OrderBy(s => s.ASV_id).Select(s => s.ASV_id).ToArray());
                    Assert.Equal(2, ctx.Absenzen.Count(a => a.bis == null));
                    Assert.Equal(1, ctx.Absenzen.Count(a => a.bis >= spaet && a.datum_krank <= spaet));
                    Assert.Equal(Art.beurlaubtAntrag, ctx.Absenzen.Single(a => a.Art == Art.beurlaubtAntrag && (int)a.Art == 1).Art);
                    Assert.Equal(3.5m, ctx.Absenzen.Where(a => a.Schueler.ASV_id == "S1").Sum(a => a.Betrag));
                    Assert.True(ctx.Schuelers.All(s => s.Nachname != null));
                    Assert.False(ctx.Absenzen.Any(a => a.datum_krank.Year == 2023));
                    Assert.Equal(2, ctx.Absenzen.Count(a => a.datum_krank.Month == 3 && a.datum_krank.Day == 4));
                    Assert.Equal(2, ctx.Absenzen.Count(a => DbFunctions.TruncateTime(a.datum_krank) == dt || DbFunctions.TruncateTime(a.datum_krank) == spaet));
                    Assert.Equal(new[] { "S1", "S3" }, ctx.Schuelers.Where(s => ids.Contains(s.ASV_id)).OrderBy(s => s.ASV_id).Select(s => s.ASV_id).ToArray());
                    Assert.Equal("S2", ctx.Schuelers.Single(s => s.Nachname.StartsWith(pre) && s.Nachname.Contains("_%")).ASV_id);
                    Assert.Equal("S1", ctx.Schuelers.Single(s => s.Nachname.ToLower().Contains(teil) && s.Vorname.Trim() == "Anna").ASV_id);
                    Assert.Equal("Muster, Anna (5a)", ctx.Schuelers.Where(s => s.ASV_id == "S1").Select(s => s.Nachname + ", " + s.Vorname.Trim() + " (" + s.Klasse.Klassenbezeichnung + ")").First());
                    // Joins, order by, skip/take, group by, distinct, outer apply.
                    Assert.Equal(new[] { "Beispiel_%" }, ctx.Schuelers.OrderBy(s => s.Klasse.Jahrgangsstufe).ThenBy(s => s.Nachname).Skip(1).Take(1).Select(s => s.Nachname).ToArray());
                    var proArt = ctx.Absenzen.GroupBy(a => a.Art).Select(g => new { g.Key, N = g.Count(), S = g.Sum(x => x.Betrag) }).OrderBy(g => g.Key).ToList();
                    Assert.Equal(new[] { 1, 1, 1 }, proArt.Select(g => g.N).ToArray());
                    Assert.Equal(2, ctx.Absenzen.Select(a => a.Schueler.ASV_id).Distinct().Count());
                    var letzte = ctx.Schuelers.OrderBy(s => s.ASV_id).Select(s => new { s.ASV_id, L = s.Absenzen_des_Schuelers.OrderByDescending(a => a.datum_krank).FirstOrDefault() }).ToList();
                    Assert.Equal(new DateTime(2024, 3, 5, 10, 30, 0), letzte[0].L.datum_krank);
                    Assert.Null(letzte[2].L);
                    Assert.Null(ctx.Absenzen.FirstOrDefault(a => a.Bemerkung == "nichts"));
                    Assert.Equal(2, ctx.Database.SqlQuery<int>("SELECT count(*)::int FROM \"Absenzs\" WHERE \"datum_krank\" = @p0", dt).Single());
                }
                using (var ctx = new EfTestContext(Con(db)))
                {
                    // Lazy loading of collections, many-to-many included; update and delete.
                    var anna = ctx.Schuelers.Single(s => s.ASV_id == "S1");
                    Assert.Equal(2, anna.Absenzen_des_Schuelers.Count);
                    Assert.Equal(new byte[] { 1, 2, 255 }, anna.Absenzen_des_Schuelers.Single(a => a.Daten != null).Daten);
                    Assert.Equal(new[] { "S1", "S3" }, ctx.Kurse.Single().SchuelerinKurs.Select(s => s.ASV_id).OrderBy(x => x).ToArray());
                    Assert.Equal(2, ctx.Klassen.Single(k => k.KlassenID == "K10").SchuelerinKlasse.Count);
                    anna.Absenzen_des_Schuelers.First().Bemerkung = "geändert";
                    ctx.Absenzen.Remove(ctx.Absenzen.Single(a => a.Art == Art.Befreit));
                    ctx.Kurse.Single().SchuelerinKurs.Remove(anna);
                    ctx.SaveChanges();
                }
                Assert.Equal(2L, Scalar(db, "SELECT count(*) FROM velnelia_sabs2.\"Absenzs\""));
                Assert.Equal(1L, Scalar(db, "SELECT count(*) FROM velnelia_sabs2.\"Absenzs\" WHERE \"Bemerkung\" = 'geändert'"));
                Assert.Equal(1L, Scalar(db, "SELECT count(*) FROM velnelia_sabs2.\"KursSchuelers\""));
            });
        }

        [Fact]
        public void Migration_operations_of_the_program_run_and_drops_find_the_names_creates_made()
        {
            WithDatabase(db =>
            {
                Func<string, string, ColumnModel> col = (n, t) => t == "int" ? new ColumnModel(System.Data.Entity.Core.Metadata.Edm.PrimitiveTypeKind.Int32) { Name = n, IsNullable = false }
                    : new ColumnModel(System.Data.Entity.Core.Metadata.Edm.PrimitiveTypeKind.String) { Name = n, MaxLength = 128 };
                var faches = new CreateTableOperation("dbo.Faches");
                faches.Columns.Add(new ColumnModel(System.Data.Entity.Core.Metadata.Edm.PrimitiveTypeKind.Int32) { Name = "ID", IsNullable = false, IsIdentity = true });
                faches.PrimaryKey = new AddPrimaryKeyOperation { Table = "dbo.Faches" };
                faches.PrimaryKey.Columns.Add("ID");
                var unterrichts = new CreateTableOperation("dbo.UnterrichtSchuelerKlassenverbunds");
                unterrichts.Columns.Add(new ColumnModel(System.Data.Entity.Core.Metadata.Edm.PrimitiveTypeKind.Int32) { Name = "Unterricht_ID", IsNullable = false, IsIdentity = true });
                unterrichts.Columns.Add(col("Fach_ID_des_Unterrichts_im_Klassenverbund", "int"));
                var fk = new AddForeignKeyOperation { DependentTable = "dbo.UnterrichtSchuelerKlassenverbunds", PrincipalTable = "dbo.Faches" };
                fk.DependentColumns.Add("Fach_ID_des_Unterrichts_im_Klassenverbund");
                var ix1 = new CreateIndexOperation { Table = "dbo.UnterrichtSchuelerKlassenverbunds" }; ix1.Columns.Add("Fach_ID_des_Unterrichts_im_Klassenverbund");
                var ix2 = new CreateIndexOperation { Table = "dbo.Faches" }; ix2.Columns.Add("ID");
                var dropPk = new DropPrimaryKeyOperation { Table = "dbo.Faches" };
                var addPk = new AddPrimaryKeyOperation { Table = "dbo.Faches" }; addPk.Columns.Add("ID");
                var dropFk = new DropForeignKeyOperation { DependentTable = "dbo.UnterrichtSchuelerKlassenverbunds", PrincipalTable = "dbo.Faches" };
                dropFk.DependentColumns.Add("Fach_ID_des_Unterrichts_im_Klassenverbund");
                var dropIx = new DropIndexOperation { Table = "dbo.Faches" }; dropIx.Columns.Add("ID");
                var ops = new MigrationOperation[]
                {
                    faches, unterrichts, fk, ix1, ix2,
                    new SqlOperation("INSERT INTO \"Faches\" DEFAULT VALUES"),
                    new AddColumnOperation("dbo.Faches", new ColumnModel(System.Data.Entity.Core.Metadata.Edm.PrimitiveTypeKind.Boolean) { Name = "inMatrix", IsNullable = false }),
                    new AddColumnOperation("dbo.Faches", new ColumnModel(System.Data.Entity.Core.Metadata.Edm.PrimitiveTypeKind.String) { Name = "Fachname", IsNullable = false }),
                    dropFk, dropPk,
                    new AlterColumnOperation("dbo.Faches", new ColumnModel(System.Data.Entity.Core.Metadata.Edm.PrimitiveTypeKind.Int32) { Name = "ID", IsNullable = false, IsIdentity = false }, false),
                    addPk, fk, dropIx,
                    new RenameColumnOperation("dbo.Faches", "Fachname", "FachName"),
                    new SqlOperation("INSERT INTO \"Faches\" (\"ID\") VALUES (7)"),
                };
                using (var c = Con(db))
                {
                    c.Open();
                    foreach (var st in new PgSqlEntityMigrationSqlGenerator().Generate(ops, "PostgreSQL"))
                    {
                        var cmd = c.CreateCommand(); cmd.CommandText = st.Sql; cmd.ExecuteNonQuery();
                    }
                }
                // The row present before AddColumn got the type defaults; the column is no identity any more.
                Assert.Equal(1L, Scalar(db, "SELECT count(*) FROM \"Faches\" WHERE \"inMatrix\" = false AND \"FachName\" = '' AND \"ID\" = 1"));
                Assert.Equal("", Scalar(db, "SELECT attidentity::text FROM pg_attribute WHERE attrelid = '\"Faches\"'::regclass AND attname = 'ID'"));
                Assert.Equal(1L, Scalar(db, "SELECT count(*) FROM pg_indexes WHERE tablename IN ('Faches', 'UnterrichtSchuelerKlassenverbunds') AND indexname LIKE 'IX_%'"));
                Assert.Equal(63L, Scalar(db, "SELECT max(length(conname))::bigint FROM pg_constraint WHERE conrelid = '\"UnterrichtSchuelerKlassenverbunds\"'::regclass AND contype = 'f'"));
            });
        }
    }
}
