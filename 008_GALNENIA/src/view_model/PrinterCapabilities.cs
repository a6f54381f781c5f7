using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// What a printer says of itself when asked: its identity, its status and what it supports.
    /// It answers in "Key=Value" lines (lists separated by commas; settings names are TELLARIO
    /// keys):
    /// <code>
    /// Name, Model, SerialNumber, Status (Ready, Busy or Error), ErrorText,
    /// PaperSizes, MediaTypes, InputBins, PrintQualities, RollPaperWidths, ClearCoats,
    /// Bin.&lt;bin&gt;=the media types that the bin takes,
    /// Media.&lt;media&gt;.PaperSizes=the paper sizes of a media type,
    /// Media.&lt;media&gt;.PrintQualities=the print qualities of a media type
    /// </code>
    /// A bin or medium without its own line allows all of the printer's media, sizes or qualities.
    /// </summary>
    public class PrinterCapabilities
    {
        private readonly Dictionary<string, string> values_;

        public PrinterCapabilities(IEnumerable<string> lines)
        {
            values_ = new Dictionary<string, string>(StringComparer.Ordinal);
            foreach (var line in lines)
            {
                var separator = line.IndexOf('=');
                if (separator > 0)
                {
                    values_[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }
        }

        public string Name { get { return Value("Name"); } }
        public string Model { get { return Value("Model"); } }
        public string SerialNumber { get { return Value("SerialNumber"); } }
        public string Status { get { return Value("Status"); } }
        public string ErrorText { get { return Value("ErrorText"); } }
        public List<string> PaperSizes { get { return List("PaperSizes"); } }
        public List<string> MediaTypes { get { return List("MediaTypes"); } }
        public List<string> InputBins { get { return List("InputBins"); } }
        public List<string> PrintQualities { get { return List("PrintQualities"); } }
        public List<string> RollPaperWidths { get { return List("RollPaperWidths"); } }
        public List<string> ClearCoats { get { return List("ClearCoats"); } }

        /// <summary>The media types that an input bin takes.</summary>
        public List<string> MediaTypesOf(string inputBin)
        {
            return values_.ContainsKey("Bin." + inputBin) ? List("Bin." + inputBin) : MediaTypes;
        }

        /// <summary>The paper sizes of a media type.</summary>
        public List<string> PaperSizesOf(string mediaType)
        {
            return values_.ContainsKey("Media." + mediaType + ".PaperSizes") ? List("Media." + mediaType + ".PaperSizes") : PaperSizes;
        }

        /// <summary>The print qualities of a media type.</summary>
        public List<string> PrintQualitiesOf(string mediaType)
        {
            return values_.ContainsKey("Media." + mediaType + ".PrintQualities") ? List("Media." + mediaType + ".PrintQualities") : PrintQualities;
        }

        /// <summary>The text of a key, null when the printer did not say it.</summary>
        public string Value(string key)
        {
            string value;
            return values_.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>The lines again, for keeping them with a registered printer.</summary>
        public IEnumerable<string> ToLines()
        {
            return values_.Select(pair => string.Format(CultureInfo.InvariantCulture, "{0}={1}", pair.Key, pair.Value));
        }

        private List<string> List(string key)
        {
            var value = Value(key);
            return string.IsNullOrEmpty(value)
                ? new List<string>()
                : value.Split(',').Select(v => v.Trim()).Where(v => v.Length > 0).ToList();
        }
    }
}
