/*
 * Creates and removes the user, role, claim, login and token tables of the ASP.NET Identity layout
 * in a PostgreSQL schema of their own, velnelia_sabs2_id, by sending raw SQL over a Devart
 * connection rather than through the migration's own operations. Up and Down each build a
 * connection from the server settings in Program.GlobalData.SABSPGServer, open it, run their
 * statements in a fixed order on one reused command, and close it. Up creates the schema, makes it
 * the search path, creates the history table, the seven identity tables and their indexes, and
 * records one history row. Down removes everything by dropping the schema.
 */
namespace SABS2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity;
    using Devart.Data.PostgreSql;
    using System.Data.Common;

    public partial class ASP_Identity : DbMigration
    {
        /// <summary>
        /// Erstellt die Tabellen für die Identity
        /// </summary>
        public override void Up()
        {

            // Scehma velnelia_sabs2_id 
            PgSqlConnection conn1;
            // The connection is built by hand from the stored server settings, so the statements
            // below run on this connection and not on the one the migration runner uses.
            conn1 = new PgSqlConnection();
            conn1.Host = Program.GlobalData.SABSPGServer.server;
            // int.Parse throws when the stored port is null or not a whole number, and that
            // happens before any connection is opened.
            conn1.Port = int.Parse(Program.GlobalData.SABSPGServer.port);
            conn1.UserId = Program.GlobalData.SABSPGServer.DBUser;
            conn1.Password = Program.GlobalData.SABSPGServer.DBPasswort;
            // Prefer uses SSL when the server offers it and falls back to an unencrypted
            // connection when it does not.
            conn1.SslOptions.SslMode = SslMode.Prefer;
            conn1.Database = Program.GlobalData.SABSPGServer.Datenbank;
            // The connection is opened once here and closed only after the last statement, and
            // every command below shares it.
            conn1.Open();
            // The user name goes inside a double-quoted identifier, so any embedded double quote
            // is doubled to keep it inside the quotes. The name is lowercased because quoted
            // identifiers are case-sensitive, and PostgreSQL folds unquoted role names to lower
            // case. For example, a DBUser of Sabs becomes AUTHORIZATION "sabs". A null user is
            // turned into an empty string first, so the lowercasing call gets no null.
            PgSqlCommand cmd1 = new PgSqlCommand(string.Format("create Schema velnelia_sabs2_id AUTHORIZATION \"{0}\"", (Program.GlobalData.SABSPGServer.DBUser ?? string.Empty).ToLowerInvariant().Replace("\"", "\"\"")));
            cmd1.Connection = conn1;
            // The statement has no IF NOT EXISTS. If the schema already exists, ExecuteNonQuery
            // throws and none of the later statements run.
            cmd1.ExecuteNonQuery();
            // The later foreign keys name their target tables without a schema, so they resolve
            // through this search path to the tables in velnelia_sabs2_id.
            cmd1.CommandText = "SET search_path TO velnelia_sabs2_id ";
            cmd1.ExecuteNonQuery();
            // IF NOT EXISTS lets a history table that is already present stay in place. Its
            // primary key allows each MigrationId only once.
            cmd1.CommandText = "CREATE TABLE IF NOT EXISTS \"velnelia_sabs2_id\".\"__EFMigrationsHistory\"(\"MigrationId\" varchar(150)" +
                                                                                                    " NOT NULL," +
                                                                                                    "\"ProductVersion\" varchar(32)" +
                                                                                                    " NOT NULL, PRIMARY KEY(\"MigrationId\"));";
            cmd1.ExecuteNonQuery();
            // AspNetRoles and AspNetUsers must exist before the claim, login, role-link and token
            // tables, because the foreign keys of those tables point to these two.
            cmd1.CommandText = "CREATE TABLE \"velnelia_sabs2_id\".\"AspNetRoles\"(\"Id\" varchar(450)" +
                                                                               " NOT NULL," +
                                                                               "\"Name\" varchar(256)" +
                                                                               " NULL," +
                                                                               "\"NormalizedName\" varchar(256)" +
                                                                               " NULL," +
                                                                               "\"ConcurrencyStamp\" text" +
                                                                               " NULL,PRIMARY KEY(\"Id\"));";
            cmd1.ExecuteNonQuery();
            // The confirmation flags, TwoFactorEnabled, LockoutEnabled and AccessFailedCount are
            // NOT NULL with no default, so every insert must supply them. All text fields except
            // Id may stay null.
            cmd1.CommandText = "CREATE TABLE \"velnelia_sabs2_id\".\"AspNetUsers\"(\"Id\" varchar(450)" +
                                                                              " NOT NULL," +
                                                                              "\"UserName\" varchar(256)" +
                                                                              " NULL," +
                                                                              "\"NormalizedUserName\" varchar(256)" +
                                                                              " NULL," +
                                                                              "\"Email\" varchar(256)" +
                                                                              " NULL," +
                                                                              "\"NormalizedEmail\" varchar(256)" +
                                                                              " NULL," +
                                                                              "\"EmailConfirmed\" boolean NOT NULL," +
                                                                              "\"PasswordHash\" text" +
                                                                              " NULL," +
                                                                              "\"SecurityStamp\" text" +
                                                                              " NULL," +
                                                                              "\"ConcurrencyStamp\" text" +
                                                                              " NULL," +
                                                                              "\"PhoneNumber\" text" +
                                                                              " NULL," +
                                                                              "\"PhoneNumberConfirmed\" boolean NOT NULL," +
                                                                              "\"TwoFactorEnabled\" boolean NOT NULL," +
                                                                              "\"LockoutEnd\" timestamp with time zone" +
                                                                              " NULL," +
                                                                              "\"LockoutEnabled\" boolean NOT NULL," +
                                                                              "\"AccessFailedCount\" int NOT NULL," +
                                                                              "PRIMARY KEY(\"Id\"));";
            cmd1.ExecuteNonQuery();
            // serial numbers the claim rows automatically. ON DELETE CASCADE removes a role's
            // claims when the role row is deleted.
            cmd1.CommandText = "CREATE TABLE \"velnelia_sabs2_id\".\"AspNetRoleClaims\"(\"Id\" serial" +
                                                                                    " NOT NULL," +
                                                                                    "\"RoleId\" varchar(450)" +
                                                                                    " NOT NULL," +
                                                                                    "\"ClaimType\" text" +
                                                                                    " NULL," +
                                                                                    "\"ClaimValue\" text" +
                                                                                    " NULL,PRIMARY KEY(\"Id\")," +
                                                                                    "FOREIGN KEY(\"RoleId\") REFERENCES \"AspNetRoles\"(\"Id\") ON DELETE CASCADE);";
            cmd1.ExecuteNonQuery();


            // The user claims mirror the role claims: serial ids, and rows that disappear with
            // their user through ON DELETE CASCADE.
            cmd1.CommandText = " CREATE TABLE \"velnelia_sabs2_id\".\"AspNetUserClaims\"(\"Id\" serial" +
                                                                               " NOT NULL," +
                                                                                "\"UserId\" varchar(450)" +
                                                                                " NOT NULL," +
                                                                               "\"ClaimType\" text" +
                                                                               " NULL," +
                                                                               "\"ClaimValue\" text" +
                                                                               " NULL," +
                                                                               "PRIMARY KEY(\"Id\")," +
                                                                               "FOREIGN KEY(\"UserId\") REFERENCES \"AspNetUsers\"(\"Id\")" +
                                                                               "ON DELETE CASCADE);";
            cmd1.ExecuteNonQuery();


            // The key is provider plus provider key, so one external login maps to exactly one
            // user, while a user may have several logins.
            cmd1.CommandText = "CREATE TABLE \"velnelia_sabs2_id\".\"AspNetUserLogins\"(\"LoginProvider\" varchar(128)" +
                                                                                   " NOT NULL," +
                                                                                   "\"ProviderKey\" varchar(128)" +
                                                                                   " NOT NULL," +
                                                                                   "\"ProviderDisplayName\" text" +
                                                                                   " NULL," +
                                                                                   "\"UserId\" varchar(450)" +
                                                                                   " NOT NULL," +
                                                                                   "PRIMARY KEY(\"LoginProvider\", \"ProviderKey\")," +
                                                                                   "FOREIGN KEY(\"UserId\") REFERENCES \"AspNetUsers\"(\"Id\") ON DELETE CASCADE);";
            cmd1.ExecuteNonQuery();


            // This table links users and roles. The composite key stops a user from holding the
            // same role twice, and deleting either the user or the role removes the link.
            cmd1.CommandText = "CREATE TABLE \"velnelia_sabs2_id\".\"AspNetUserRoles\"(\"UserId\" varchar(450)" +
                                                                                   " NOT NULL," +
                                                                              "\"RoleId\" varchar(450)" +
                                                                              " NOT NULL," +
                                                                              "PRIMARY KEY(\"UserId\", \"RoleId\"), " +
                                                                              "FOREIGN KEY(\"RoleId\") REFERENCES \"AspNetRoles\"(\"Id\") ON DELETE CASCADE, " +
                                                                              "FOREIGN KEY(\"UserId\") REFERENCES \"AspNetUsers\"(\"Id\") ON DELETE CASCADE);";
            cmd1.ExecuteNonQuery();

            // There is one token value per user, login provider and name. Storing another value
            // under the same triple violates the primary key.
            cmd1.CommandText = "CREATE TABLE \"velnelia_sabs2_id\".\"AspNetUserTokens\"(\"UserId\" varchar(450) NOT NULL, " +
                                                                                    "\"LoginProvider\" varchar(128) NOT NULL, " +
                                                                                    "\"Name\" varchar(128) NOT NULL, " +
                                                                                    "\"Value\" text NULL, " +
                                                                                    "PRIMARY KEY(\"UserId\", \"LoginProvider\", \"Name\"), " +
                                                                                    "FOREIGN KEY(\"UserId\") REFERENCES \"AspNetUsers\"(\"Id\") ON DELETE CASCADE);";
            cmd1.ExecuteNonQuery();

            // The indexes come after all the tables they cover. Their names carry no schema, and
            // PostgreSQL always puts an index in the schema of its table.
            cmd1.CommandText = "CREATE INDEX \"IX_AspNetRoleClaims_RoleId\" ON \"velnelia_sabs2_id\".\"AspNetRoleClaims\"(\"RoleId\");";
            cmd1.ExecuteNonQuery();
            
            
            // This unique index rejects two roles with the same normalized name. Rows whose
            // NormalizedName is NULL are not counted as duplicates of one another.
            cmd1.CommandText = " CREATE UNIQUE INDEX \"RoleNameIndex\" ON \"velnelia_sabs2_id\".\"AspNetRoles\"(\"NormalizedName\");";
            cmd1.ExecuteNonQuery();

            cmd1.CommandText = "  CREATE INDEX \"IX_AspNetUserClaims_UserId\" ON \"velnelia_sabs2_id\".\"AspNetUserClaims\"(\"UserId\");";
            cmd1.ExecuteNonQuery();


            cmd1.CommandText = "  CREATE INDEX \"IX_AspNetUserLogins_UserId\" ON \"velnelia_sabs2_id\".\"AspNetUserLogins\"(\"UserId\");";
            cmd1.ExecuteNonQuery();


            cmd1.CommandText = "  CREATE INDEX \"IX_AspNetUserRoles_RoleId\" ON \"velnelia_sabs2_id\".\"AspNetUserRoles\"(\"RoleId\");";
            cmd1.ExecuteNonQuery();


            // EmailIndex is not unique, so several users may share a normalized e-mail address.
            cmd1.CommandText = "  CREATE INDEX \"EmailIndex\" ON \"velnelia_sabs2_id\".\"AspNetUsers\"(\"NormalizedEmail\");";
            cmd1.ExecuteNonQuery();



            // Unlike the e-mail index, this one is unique, so no two users may have the same
            // normalized user name.
            cmd1.CommandText = "  CREATE UNIQUE INDEX \"UserNameIndex\" ON \"velnelia_sabs2_id\".\"AspNetUsers\"(\"NormalizedUserName\");";
            cmd1.ExecuteNonQuery();



            // Adds a row to the history table created above under a fixed migration id and product
            // version. An EF Core context that reads this history table then treats its initial
            // identity migration as already applied.
            cmd1.CommandText = "  INSERT INTO \"velnelia_sabs2_id\".\"__EFMigrationsHistory\"(\"MigrationId\", \"ProductVersion\") VALUES('00000000000000_CreateIdentitySchema', '2.1.4-rtm-31024');";
            cmd1.ExecuteNonQuery();
            
            conn1.Close();

        }


        /// <summary>
        /// Löscht die Tabellen für die Indentity
        /// </summary>
        public override void Down()
        {

            // Down builds the connection from the same stored settings as Up.
            PgSqlConnection conn1;
            conn1 = new PgSqlConnection();
            conn1.Host = Program.GlobalData.SABSPGServer.server;
            conn1.Port = int.Parse(Program.GlobalData.SABSPGServer.port);
            conn1.UserId = Program.GlobalData.SABSPGServer.DBUser;
            conn1.Password = Program.GlobalData.SABSPGServer.DBPasswort;
            conn1.SslOptions.SslMode = SslMode.Prefer;
            conn1.Database = Program.GlobalData.SABSPGServer.Datenbank;
            conn1.Open();
            // CASCADE drops the identity tables together with the schema.
            PgSqlCommand cmd1 = new PgSqlCommand("drop Schema velnelia_sabs2_id CASCADE");
            cmd1.Connection = conn1;
            // The statement has no IF EXISTS. When the schema is absent, ExecuteNonQuery throws.
            cmd1.ExecuteNonQuery();

            conn1.Close();
        }
    }
}
