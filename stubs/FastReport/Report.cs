// Stand-in for FastReport .NET, which no package registry here serves (nor FastReport.OpenSource).
// It holds only what the controllers call: Report.Load reads a .frx template, RegisterData names the
// body's lists, Prepare walks the bands of each ReportPage and fills the [name.field] expressions of
// their TextObjects, and the exports (Exports.cs) write the printed bands as text. It draws no
// charts, pictures, fonts or layout, and knows no scripts, formats or expressions beyond a field path.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using FastReport.Export;

namespace FastReport
{
    public class Report
    {
        private XDocument template;
        private readonly Dictionary<string, IEnumerable> sources = new Dictionary<string, IEnumerable>();
        private readonly List<string[]> printed = new List<string[]>();
        private static readonly Regex expression = new Regex(@"\[([^\[\]]+)\]");

        public void Load(string fileName)
        {
            template = XDocument.Load(fileName);
        }

        public void RegisterData(IEnumerable data, string name)
        {
            sources[name] = data;
        }

        public void Prepare()
        {
            printed.Clear();
            foreach (var page in template.Descendants("ReportPage"))
                PrintBands(page, new Dictionary<string, object>());
        }

        public void Export(ExportBase export, Stream stream)
        {
            export.Write(printed, stream);
        }

        private void PrintBands(XElement parent, Dictionary<string, object> scope)
        {
            foreach (var band in parent.Elements().Where(e => e.Name.LocalName.EndsWith("Band")))
            {
                var source = (string)band.Attribute("DataSource");
                if (band.Name.LocalName != "DataBand" || string.IsNullOrEmpty(source))
                {
                    PrintBand(band, scope);
                    continue;
                }
                var items = sources.TryGetValue(source, out var registered) ? registered : Resolve(source, scope) as IEnumerable;
                if (items == null)
                    continue;
                foreach (var item in items)
                {
                    var inner = new Dictionary<string, object>(scope) { [source] = item };
                    PrintBand(band, inner);
                }
            }
        }

        private void PrintBand(XElement band, Dictionary<string, object> scope)
        {
            var texts = band.Elements("TextObject")
                .Select(t => expression.Replace((string)t.Attribute("Text") ?? "", m => Format(Resolve(m.Groups[1].Value, scope))))
                .ToArray();
            if (texts.Length > 0)
                printed.Add(texts);
            PrintBands(band, scope);
        }

        // Finds the longest bound data source that starts the path, then reads the rest as properties.
        private static object Resolve(string path, Dictionary<string, object> scope)
        {
            var bound = scope.Keys.Where(k => path.StartsWith(k + ".")).OrderByDescending(k => k.Length).FirstOrDefault();
            if (bound == null)
                return null;
            object value = scope[bound];
            foreach (var name in path.Substring(bound.Length + 1).Split('.'))
                value = value?.GetType().GetProperty(name)?.GetValue(value);
            return value;
        }

        private static string Format(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
        }
    }
}
