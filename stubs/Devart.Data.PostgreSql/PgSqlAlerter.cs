// Replacement for Devart dotConnect for PostgreSQL (Devart.Data.PostgreSql), written for this project.
// Only the members the project calls; LISTEN/NOTIFY is handed on to Npgsql.
using System;
using System.Linq;
using System.Threading;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    public class PgSqlAlerterAlertEventArgs : EventArgs
    {
        public PgSqlAlerterAlertEventArgs(string eventName, string message) { EventName = eventName; Message = message; }
        public string EventName { get; }
        public string Message { get; }
    }
    public delegate void PgSqlAlerterAlertEventHandler(object sender, PgSqlAlerterAlertEventArgs e);

    public class PgSqlAlerterStoppedEventArgs : EventArgs { }
    public delegate void PgSqlAlerterStoppedEventHandler(object sender, PgSqlAlerterStoppedEventArgs e);

    /// <summary>Listens to the comma-separated events on a connection of its own; Alert is raised on a
    /// background thread.</summary>
    public class PgSqlAlerter
    {
        Thread thread;

        public PgSqlAlerter() { }
        public PgSqlAlerter(PgSqlConnection connection, string events) { Connection = connection; Events = events; }

        public PgSqlConnection Connection { get; set; }
        public string Events { get; set; }
        public event PgSqlAlerterAlertEventHandler Alert;
        public event PgSqlAlerterStoppedEventHandler Stopped;

        static string[] Names(string list) { return list.Split(',').Select(n => n.Trim()).Where(n => n.Length > 0).ToArray(); }

        public void Start()
        {
            if (thread != null) return;
            var b = new PgSqlConnectionStringBuilder(Connection.ConnectionString);
            var listener = new NpgsqlConnection(b.ToNpgsql());
            listener.Notification += (s, e) => Alert?.Invoke(this, new PgSqlAlerterAlertEventArgs(e.Channel, e.Payload));
            PgSqlException.Run(() =>
            {
                listener.Open();
                foreach (string n in Names(Events))
                    using (var c = new NpgsqlCommand("LISTEN \"" + n.Replace("\"", "\"\"") + "\"", listener)) c.ExecuteNonQuery();
                return 0;
            });
            var lauf = this.lauf = new Lauf();
            thread = new Thread(() => Listen(listener, lauf)) { IsBackground = true, Name = "PgSqlAlerter" };
            thread.Start();
        }

        class Lauf { public volatile bool Ende; }
        Lauf lauf;

        /// <summary>Waits for alerts until Stop; the connection is closed here, on the listening thread.</summary>
        void Listen(NpgsqlConnection listener, Lauf lauf)
        {
            try { while (!lauf.Ende) listener.Wait(250); }
            catch (Exception) { if (!lauf.Ende) ThreadPool.QueueUserWorkItem(_ => Stop()); }
            finally { listener.Dispose(); }
        }

        /// <summary>Ends listening and raises Stopped. It does not wait for the listening thread, which may
        /// itself be waiting for the caller's thread in an Alert handler (Invoke).</summary>
        public void Stop()
        {
            if (thread == null) return;
            lauf.Ende = true;
            thread = null;
            Stopped?.Invoke(this, new PgSqlAlerterStoppedEventArgs());
        }

        /// <summary>Signals each event of the comma-separated list over Connection.</summary>
        public void Signal(string events)
        {
            bool opened = Connection.State != System.Data.ConnectionState.Open;
            if (opened) Connection.Open();
            try
            {
                foreach (string n in Names(events))
                    using (var c = new PgSqlCommand("SELECT pg_notify(@n, '')", Connection))
                    {
                        c.Parameters.Add(new PgSqlParameter("n", n));
                        c.ExecuteNonQuery();
                    }
            }
            finally { if (opened) Connection.Close(); }
        }
    }
}
