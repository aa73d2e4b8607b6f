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
        NpgsqlConnection listener;
        Thread thread;
        volatile bool stopping;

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
            listener = new NpgsqlConnection(b.ToNpgsql());
            listener.Notification += (s, e) => Alert?.Invoke(this, new PgSqlAlerterAlertEventArgs(e.Channel, e.Payload));
            PgSqlException.Run(() =>
            {
                listener.Open();
                foreach (string n in Names(Events))
                    using (var c = new NpgsqlCommand("LISTEN \"" + n.Replace("\"", "\"\"") + "\"", listener)) c.ExecuteNonQuery();
                return 0;
            });
            stopping = false;
            thread = new Thread(Listen) { IsBackground = true, Name = "PgSqlAlerter" };
            thread.Start();
        }

        void Listen()
        {
            try { while (!stopping) listener.Wait(250); }
            catch (Exception) { if (!stopping) ThreadPool.QueueUserWorkItem(_ => Stop()); }
        }

        /// <summary>Ends listening, closes the own connection and raises Stopped.</summary>
        public void Stop()
        {
            Thread t = thread;
            if (t == null) return;
            stopping = true;
            if (t != Thread.CurrentThread) t.Join();
            thread = null;
            listener.Dispose();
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
