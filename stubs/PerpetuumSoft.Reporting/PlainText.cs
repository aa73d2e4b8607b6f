// Stand-in for PerpetuumSoft Report Sharp-Shooter (PerpetuumSoft.Reporting), written for this project.
// How the stand-in "renders": plain text lines, cut into pages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Reporting
{
    internal static class PlainText
    {
        /// <summary>
        /// Unlike the real library, which lays a report out from its template, this stub ignores
        /// any layout and writes plain lines (title, parameters, then data rows), cuts them into
        /// pages of 60 lines and lists at most 1000 rows per data source.
        /// </summary>
        const int LinesPerPage = 60, MaxRows = 1000;

        /// <summary>The report's name, its parameters, then each data source with its rows.</summary>
        internal static Document Render(string title, ParameterCollection parameters, ObjectPointerCollection sources)
        {
            var lines = new List<string> { string.IsNullOrEmpty(title) ? "Bericht" : title };
            foreach (var p in parameters.Items) lines.Add("Parameter " + p.Key + " = " + Value(p.Value.Value));
            foreach (var s in sources?.Items ?? new List<KeyValuePair<string, object>>())
            {
                if (s.Value is IEnumerable rows && !(s.Value is string))
                {
                    var list = rows.Cast<object>().ToList();
                    lines.Add("Datenquelle " + s.Key + " (" + list.Count + " Zeilen):");
                    foreach (object row in list.Take(MaxRows)) lines.Add("  " + Row(row));
                    if (list.Count > MaxRows) lines.Add("  ... " + (list.Count - MaxRows) + " weitere Zeilen");
                }
                else
                {
                    lines.Add("Datenquelle " + s.Key + ":");
                    lines.Add("  " + Row(s.Value));
                }
            }
            var doc = new Document();
            for (int i = 0; i < lines.Count; i += LinesPerPage)
                doc.Pages.Add(new Page(lines.Skip(i).Take(LinesPerPage)));
            return doc;
        }

        /// <summary>A row's public properties of simple type or of a type with its own text (a ToString override).</summary>
        static string Row(object row)
        {
            if (row == null || Simple(row.GetType())) return Value(row);
            if (row is IEnumerable items) return string.Join(" | ", items.Cast<object>().Select(Value));
            var values = new List<string>();
            foreach (var p in row.GetType().GetProperties())
            {
                if (p.GetIndexParameters().Length > 0 || !p.CanRead || !(Simple(p.PropertyType) || OwnText(p.PropertyType))) continue;
                string v;
                try { v = Value(p.GetValue(row, null)); }
                catch (Exception ex) { v = "#" + (ex.InnerException ?? ex).GetType().Name; }
                values.Add(p.Name + "=" + v);
            }
            return string.Join("; ", values);
        }

        static bool Simple(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(TimeSpan) || t == typeof(Guid);
        }

        static bool OwnText(Type t)
        {
            Type d = t.GetMethod("ToString", Type.EmptyTypes)?.DeclaringType;
            return d != null && d != typeof(object) && d != typeof(ValueType);
        }

        /// <summary>One line per row: line breaks inside a value become " / ".</summary>
        static string Value(object v) { return v == null ? "" : v.ToString().Replace("\r\n", " / ").Replace("\n", " / "); }
    }
}
