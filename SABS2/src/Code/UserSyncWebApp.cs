/*
 * Replaces the contents of the AspNetUsers table in a PostgreSQL database with every user held in
 * the application's data context. sync builds an SSL connection from the shared
 * Program.GlobalData.SABSPGServer settings and opens one transaction. Inside it, sync deletes all
 * rows, lists what remains, then inserts one row per user with fresh security and concurrency
 * stamps. It commits only after every insert has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SABS2.Entities;
using Devart.Data.PostgreSql;
using System.Security.Cryptography;

namespace SABS2.Code
{
    public static class UserSyncWebApp
    {

        public static void sync()
        {
            PgSqlConnection objconnection;
            objconnection = new PgSqlConnection();
            objconnection.Host = Program.GlobalData.SABSPGServer.server;
            // Int32.Parse throws on a null or non-numeric port string before any connection is
            // attempted.
            objconnection.Port = Int32.Parse(Program.GlobalData.SABSPGServer.port);
            objconnection.UserId = Program.GlobalData.SABSPGServer.DBUser;
            objconnection.Password = Program.GlobalData.SABSPGServer.DBPasswort;
            objconnection.Unicode = true;
            objconnection.SslOptions.SslMode = SslMode.Require;
            objconnection.Schema = "velnelia_sabs2_id";
            // A null database name falls back to a default, and that default is written back into
            // the shared settings so later code reading them uses the same database.
            if (Program.GlobalData.SABSPGServer.Datenbank == null)
            {
                objconnection.Database = "velnelia_sabs2";
                Program.GlobalData.SABSPGServer.Datenbank = "velnelia_sabs2";
            }
            else
            {
                objconnection.Database = Program.GlobalData.SABSPGServer.Datenbank;
            }
            objconnection.Open();
            // The delete and all inserts share this transaction, so the table is replaced as a
            // whole or not at all.
            var transaktion = objconnection.BeginTransaction();
            try
            {
                //get all Users
                List<User> alleUser;
                // ToList reads every user into memory before the table is touched.
                alleUser = Program.ctx.Users.ToList();

                string strcmd = "DELETE FROM velnelia_sabs2_id.\"AspNetUsers\"";
                PgSqlCommand objcommand = new PgSqlCommand(strcmd, objconnection);
                objcommand.Transaction = transaktion;
                objcommand.Parameters.Clear();
                objcommand.ExecuteNonQuery();

                //check whats there already....
                strcmd = "select * from  velnelia_sabs2_id.\"AspNetUsers\"";
                objcommand.CommandText = strcmd;
                // The reader runs in the same transaction, so it sees the table after the
                // uncommitted delete; it is closed before the command is reused.
                PgSqlDataReader objdatareader = objcommand.ExecuteReader();
                while (objdatareader.Read())
                {
                    Console.WriteLine(objdatareader.GetName(0) + " " + objdatareader.GetString(0));
                }
                objdatareader.Close();


                foreach (User objUser in alleUser)
                {
                    // The single command object is reused per user, so clearing stops the previous
                    // user's parameters from piling up alongside the new ones.
                    objcommand.Parameters.Clear();
                    objcommand.CommandType = System.Data.CommandType.Text;
                    objcommand.UnpreparedExecute = true;
                    strcmd = "INSERT INTO velnelia_sabs2_id.\"AspNetUsers\" ( \"Id\" , \"UserName\", \"PasswordHash\", \"SecurityStamp\", \"ConcurrencyStamp\" ) VALUES ( @Id,@UserName,@PasswordHash,@SecurityStamp,@ConcurrencyStamp )";
                    objcommand.CommandText = strcmd;
                    // User_id is stored in its string form, so 42 becomes "42".
                    objcommand.Parameters.Add(new PgSqlParameter("Id", objUser.User_id.ToString()));
                    objcommand.Parameters.Add(new PgSqlParameter("UserName", objUser.Username));
                    objcommand.Parameters.Add(new PgSqlParameter("PasswordHash", objUser.PWHash));
                    // Both stamps are new random GUIDs, so they differ between users and between
                    // runs.
                    objcommand.Parameters.Add(new PgSqlParameter("SecurityStamp", Guid.NewGuid()));
                    objcommand.Parameters.Add(new PgSqlParameter("ConcurrencyStamp", Guid.NewGuid()));
                    try
                    {
                        // A failing insert, such as one with an Id that is already present, ends the
                        // sync; closing the connection rolls the transaction back, so the table keeps
                        // its rows.
                        objcommand.ExecuteNonQuery();
                    }
                    catch(Exception err)
                    {
                        throw err;
                    }
                }
                // Reached only when every insert succeeded; any exception skips the commit.
                transaktion.Commit();
            }
            finally
            {
                // Runs on success and failure alike, so the connection is never left open.
                objconnection.Close();
            }


        }
    }
}
