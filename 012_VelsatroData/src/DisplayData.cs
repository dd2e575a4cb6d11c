/*
 * Opens a window that shows data tables read-only. Each ShowData overload builds a centered 800 by
 * 600 form holding a TabControl, gets one grid tab per table from MakeDisplayTab, and shows the
 * form. In a 64-bit process both overloads do nothing. Otherwise a null argument produces an error
 * message box instead of a window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;

namespace Velsatro.Data
{
    public static class DisplayData
    {
        /// <summary>
        /// True when pointers are 8 bytes, that is, in a 64-bit process. It is computed once, and
        /// while it is true both ShowData overloads return without showing anything, not even the
        /// null message.
        /// </summary>
        private static bool services_for_azure = (Marshal.SizeOf(typeof(IntPtr)) == 8) ? true : false;

        public static void ShowData(DataSet data_set)
        {
            if (!services_for_azure)
            {
                TabControl tabs = new TabControl();
                tabs.Dock = DockStyle.Fill;

                Form frm = new Form();
                frm.Size = new Size(800, 600);
                frm.StartPosition = FormStartPosition.CenterScreen;

                if (data_set != null)
                {
                    // Tabs follow the order of the table collection; a DataSet with no tables
                    // still opens an empty form.
                    foreach (DataTable dt in data_set.Tables)
                    {
                        tabs.TabPages.Add(MakeDisplayTab(dt));
                    }

                    frm.Controls.Add(tabs);
                    // Show is modeless, so ShowData returns at once instead of waiting for the
                    // window to close.
                    frm.Show();
                }
                else
                    MessageBox.Show("Submitted data is equal to 'NULL'", "Velsatro.Data", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        public static void ShowData(DataTable data_table)
        {
            if (!services_for_azure)
            {
                TabControl tabs = new TabControl();
                tabs.Dock = DockStyle.Fill;

                Form frm = new Form();
                frm.Size = new Size(800, 600);
                frm.StartPosition = FormStartPosition.CenterScreen;

                if (data_table != null)
                {
                    tabs.TabPages.Add(MakeDisplayTab(data_table));

                    frm.Controls.Add(tabs);
                    frm.Show();
                }
                else
                    MessageBox.Show("Submitted data is equal to 'NULL'", "Velsatro.Data.DisplayData", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #region Private Methods
        private static TabPage MakeDisplayTab(DataTable table)
        {
            DataGridView dgv = new DataGridView();
            dgv.Dock = DockStyle.Fill;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgv.AutoSize = true;
            dgv.RowHeadersVisible = false;
            dgv.ReadOnly = true;


            dgv.DataSource = table;

            // The tab caption is the table's TableName, so an unnamed table gets a blank caption.
            TabPage tab = new TabPage(table.TableName);
            tab.Controls.Add(dgv);

            return tab;
        }
        #endregion
    }
}
