// Stand-in for PerpetuumSoft Report Sharp-Shooter (PerpetuumSoft.Reporting), written for this project.
using System;

namespace PerpetuumSoft.Reporting
{
    public static class ReportingExceptionBuilder
    {
        public static Exception SourceIsNotDefined() { return new InvalidOperationException("Keine Berichtsquelle angegeben."); }
        public static Exception DocumentIsEmpty() { return new InvalidOperationException("Der Bericht hat kein Dokument."); }
    }
}

namespace PerpetuumSoft.Reporting.Rendering
{
    public enum ExceptionMode { ErrorBlock }

    /// <summary>Base type of report scripts; the stand-in runs no scripts.</summary>
    public class ReportScriptBase { }
}
