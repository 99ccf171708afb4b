/*
 * Keeps each log entry both in the public Datas list and as a row in a read-only grid. AddData
 * appends to both and can echo the line to the console through App.Debug.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>The tool's log lines, in a grid.</summary>
    public class UcLog : UserControl
    {
        public List<Log> Datas = new List<Log>();
        private readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public UcLog()
        {
            // Each column's name and title start as the same English word. Translate finds columns
            // by that name, so renaming one here breaks its lookup.
            foreach (string column in new[] { "Time", "Category", "Message" })
                Grid.Columns.Add(column, column);
            Controls.Add(Grid);
        }

        public void AddData(string tool, string message, string category, bool addToDebug)
        {
            var log = new Log { Time = DateTime.Now, Tool = tool, Category = category, Message = message };
            Datas.Add(log);
            // The grid shows only the clock time, while Datas keeps the full DateTime and the
            // tool.
            Grid.Rows.Add(log.Time.ToString("HH:mm:ss"), category, message);
            if (addToDebug) App.Debug(tool + ": " + message, category);
        }

        /// <summary>
        /// Replaces only the header texts, leaving column names and rows unchanged.
        /// </summary>
        public void Translate()
        {
            var ct = TranslationStrings.Current;
            Grid.Columns["Time"].HeaderText = ct.Time;
            Grid.Columns["Category"].HeaderText = ct.Category;
            Grid.Columns["Message"].HeaderText = ct.Message;
        }
    }
}
