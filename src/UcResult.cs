/*
 * Shows leads in a read-only grid that fills the control. AddData appends each lead to Datas and
 * adds a grid row in the same step, so both keep the same order. The constructor gives the five
 * columns their names, which are also their first headers, and Translate later changes only the
 * header texts.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>The leads found, in a grid with the TabResult columns.</summary>
    public class UcResult : UserControl
    {
        public List<Lead> Datas = new List<Lead>();
        public readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public UcResult()
        {
            foreach (string column in new[] { "Name", "Phone", "City", "Country", "Address" })
                Grid.Columns.Add(column, column);
            Controls.Add(Grid);
        }

        public void AddData(Lead lead)
        {
            Datas.Add(lead);
            Grid.Rows.Add(lead.Name, lead.Phone, lead.City, lead.Country, lead.Address);
        }

        public void Translate()
        {
            var ct = TranslationStrings.Current;
            // Lookups use the fixed column names, so header texts can change without breaking
            // them.
            Grid.Columns["Name"].HeaderText = ct.Name;
            Grid.Columns["Phone"].HeaderText = ct.Phone;
            Grid.Columns["City"].HeaderText = ct.City;
            Grid.Columns["Country"].HeaderText = ct.Country;
            Grid.Columns["Address"].HeaderText = ct.Address;
        }
    }
}
