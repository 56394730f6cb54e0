using System;
using System.Collections.Generic;

namespace Cyvetix.ContentParsers
{
    /// <summary>
    /// The level of a diagnostic event
    /// </summary>
    public enum DiagnosticLevel
    {
        Info,
        Warning
    }

    /// <summary>
    /// A diagnostic event
    /// </summary>
    public class DiagnosticsItem
    {
        public DiagnosticsItem(string text, DiagnosticLevel level)
        {
            Level = level;
            Text = text;
        }

        /// <summary>
        /// Level of the diagnostic event.
        /// </summary>
        /// <value>
        /// The level.
        /// </value>
        public DiagnosticLevel Level { get; set; }

        /// <summary>
        /// Message for the diagnostic event.
        /// </summary>
        /// <value>
        /// The text.
        /// </value>
        public string Text { get; set; }

        public override string ToString()
        {
            return string.Format("{0}: {1}", Level == DiagnosticLevel.Info ? "INFO" : "WARNING", Text);
        }
    }

    /// <summary>
    /// Contains information about the parsing diagnostics
    /// </summary>
    public class Diagnostics
    {
        /// <summary>
        /// LastScanned is the time this instance was created, not the time of a later write.
        /// </summary>
        public Diagnostics ()
        {
            Items = new List<DiagnosticsItem>();
            Warnings = 0;
            LastScanned = DateTime.Now;
        }

        /// <summary>
        /// Gets the date and time of the Scan
        /// </summary>
        /// <value>
        /// The last scanned.
        /// </value>
        public DateTime LastScanned { get; private set; }

        /// <summary>
        /// Records an informational diagnostics event
        /// </summary>
        /// <param name="format">Text of the event</param>
        /// <param name="args">Optional formatting arguments</param>
		public void WriteInfo(string format, params object[] args)
		{
		    // The text carries an "INFO: " prefix, and ToString adds the level again, giving
		    // "INFO: INFO: ...".
		    Items.Add(new DiagnosticsItem("INFO: " + string.Format(format, args), DiagnosticLevel.Info));
		}

        /// <summary>
        /// Records a warning type diagnostic event
        /// </summary>
        /// <param name="format">Text of the event</param>
        /// <param name="args">Optional formatting arguments</param>
		public void WriteWarning(string format, params object[] args)
		{
		    Items.Add(new DiagnosticsItem("WARNING: " + string.Format(format, args), DiagnosticLevel.Warning));
		    // Only warnings are counted; info items do not change this total.
		    Warnings++;
		}

        /// <summary>
        /// List of all the diagnostic events
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        public List<DiagnosticsItem> Items { get; private set; }

        /// <summary>
        /// Total number of all the warning diagnostic events
        /// </summary>
        /// <value>
        /// The warnings.
        /// </value>
        public int Warnings { get; private set; }

    }
}
