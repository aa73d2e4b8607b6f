/*
 * Copies a list of users into the "AspNetUsers" table of a PostgreSQL database, replacing whatever
 * rows it held. One static method builds a connection from the passed credentials, deletes every
 * row and then inserts one row per user. All of these statements run through one command object
 * bound to one transaction, which is committed only after the last insert.
 */
using Npgsql;
using NLog;
using System;
using System.Collections.Generic;
using SABS2.Entities;

namespace NPG_ID_Sync.NPG_SABS2.Code
{
  public static class UserSyncWebAppNPG
    {
        /// <summary>
        /// Shared by all calls; records a row count per inserted user and any insert error.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Replaces all rows of "AspNetUsers" with the given list, in one transaction: if the delete
        /// or any insert fails, the table keeps its rows and the exception goes to the caller.
        /// </summary>
        public static void sync(List<User> _userliste, string DBUser, string DBPasswort, string server, string port, string Datenbank)
        {
            using NpgsqlConnection conn = new NpgsqlConnection(String.Format("user id={0};password={1};host={2};port={3};database={4};Search Path=velnelia_sabs2_id", DBUser, DBPasswort, server, port, Datenbank));
            conn.Open();
            // Begun before the delete so that the delete and the inserts commit together or not at
            // all.
            NpgsqlTransaction transaktion = conn.BeginTransaction();

            string commandeString = "DELETE FROM velnelia_sabs2_id.\"AspNetUsers\"";
            // This one command is reused for every insert; only its text and parameters change, so
            // each statement stays in the transaction.
            using var command = new NpgsqlCommand(commandeString, conn, transaktion);
            command.Parameters.Clear();
            try
            {
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // A failed delete goes to the console instead of the logger, and no insert is
                // tried.
                Console.WriteLine(e.ToString());
                throw;
            }

            // With an empty list, only the delete runs and is committed, leaving the table empty.
            foreach (User user in _userliste)
            {
                // Without clearing, the previous user's parameters would still be on the command
                // alongside the new ones.
                command.Parameters.Clear();
                commandeString = "INSERT INTO velnelia_sabs2_id.\"AspNetUsers\" ( \"Id\" , \"UserName\",\"NormalizedUserName\", \"PasswordHash\", \"SecurityStamp\", \"ConcurrencyStamp\",\"EmailConfirmed\",\"PhoneNumberConfirmed\",\"TwoFactorEnabled\",\"LockoutEnabled\",\"AccessFailedCount\" ) VALUES ( @Id,@UserName,@NormalizedUserName, @PasswordHash,@SecurityStamp,@ConcurrencyStamp,@EmailConfirmed,@PhoneNumberConfirmed,@TwoFactorEnabled,@LockoutEnabled,@AccessFailedCount )";
                command.CommandText = commandeString;
                command.Parameters.Add(new NpgsqlParameter("Id", user.User_id.ToString()));
                command.Parameters.Add(new NpgsqlParameter("UserName", user.Username));
                // Upper-cases with the current culture, e.g. "mueller" becomes "MUELLER".
                command.Parameters.Add(new NpgsqlParameter("NormalizedUserName", user.Username.ToUpper()));
                command.Parameters.Add(new NpgsqlParameter("PasswordHash", user.PWHash));
                // Both stamps are new random values on every sync, even for unchanged users.
                command.Parameters.Add(new NpgsqlParameter("SecurityStamp", Guid.NewGuid()));
                command.Parameters.Add(new NpgsqlParameter("ConcurrencyStamp", Guid.NewGuid()));
                // True when the user need not change the password.
                command.Parameters.Add(new NpgsqlParameter("EmailConfirmed", !user.PWmustChange));
                command.Parameters.Add(new NpgsqlParameter("PhoneNumberConfirmed", false));
                command.Parameters.Add(new NpgsqlParameter("TwoFactorEnabled", false));
                command.Parameters.Add(new NpgsqlParameter("LockoutEnabled", false));
                // Typed explicitly so the zero is sent as a 16-bit integer, not inferred from the
                // int literal.
                var fcParam = new NpgsqlParameter("AccessFailedCount", System.Data.DbType.Int16);
                fcParam.Value = 0;
                command.Parameters.Add(fcParam);
                try
                {
                    // The affected-row count logged below is expected to be 1.
                    int res = command.ExecuteNonQuery();
                    logger.Debug(user.Username + " " + res.ToString());
                }
                catch (Exception e)
                {
                    // A failing row, such as a user name that differs from another only in case,
                    // is logged and ends the sync; the transaction is rolled back.
                    logger.Error(e.ToString());
                    throw;
                }
            }
            // Reached only when the delete and every insert succeeded.
            transaktion.Commit();
            conn.Close();
        }
    }
}
