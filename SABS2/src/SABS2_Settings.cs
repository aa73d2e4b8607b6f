/*
 * Keeps PostgreSQL connection values and a log file path as private static members.
 */
using Devart.Data.PostgreSql;
using NLog;
using NLog.Config;
using SABS2_Entities;
using System;
using System.Data.Entity;
using System.Net.Mail;
using System.Security;
using System.Security.Authentication;
using System.Security.Principal;
using System.Web;
using System.Windows.Forms;

namespace SABS2
{
    internal static class SABS2_Settings
    {
        /// <summary>
        /// These connection values start as null until assigned.
        /// </summary>
        static String PGServer { get; set; }
        static String PGPort { get; set; }
        static String PGUser { get; set; }
        static String PGPassword { get; set; }

        /// <summary>
        /// Holds a full file path ending in SABS2.log, built under the machine-wide application
        /// data folder.
        /// </summary>
        static string DataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\MGSD\VELNELIA-Absenzenverwaltung2\SABS2.log";
    }
}
