/*
 * Previews a Word-format notice in a TX Text Control that is hosted in WPF through the formsHost
 * WindowsFormsHost. The caller fills binaryData and fields and sets Owner before showing the
 * window. On load the document is read, every text field has its text swapped for the matching
 * sample value, and table 1024 is filled with transaction rows fetched from the service. Print
 * prints the result, and closing disposes the host and the control.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using TXTextControl;

namespace Velsatro.StorageCommander.ConfigurationManager
{

    /// <summary>
    /// Interaction logic for NoticePreviewWindow.xaml
    /// </summary>
    public partial class NoticePreviewWindow : Window
    {
        #region Fields

        /// <summary>
        /// Document bytes in MSWord binary format; they must be set before the window loads.
        /// </summary>
        public byte[] binaryData;
        /// <summary>
        /// Sample values looked up by field text; this array is enumerated for each text field in
        /// the document, so it must be non-null whenever the document has any.
        /// </summary>
        public _MergeField[] fields;
        System.Windows.Forms.Panel dockPanel;
        TXTextControl.TextControl tx;

        #endregion Fields

        #region Constructors

        public NoticePreviewWindow() { InitializeComponent(); }

        #endregion Constructors

        #region Methods

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        { Close(); }

        private void buttonPrint_Click(object sender, RoutedEventArgs e)
        { this.tx.Print(""); }

        private _MergeField FindField(string sText)
        {
            // Matching is by exact, case-sensitive text and returns the first match. A null Sample
            // is set to empty on the shared object, so that field shows as blank.
            foreach (_MergeField mf in this.fields)
            {
                if (mf.Text == sText)
                {
                    if (mf.Sample == null)
                    { mf.Sample = ""; }
                    return mf;
                }
            }
            // A field with no match shows the text Error; for example, a field whose text matches
            // no entry in fields is displayed as Error.
            return new _MergeField()
            {
                Text = "Error",
                Sample = "Error",
            };
        }

        private void ReplaceFieldsWithTestData()
        { foreach (TextField tf in tx.TextFields) { tf.Text = FindField(tf.Text).Sample; } }

        private void TestTransactions()
        {
            // When the document has no table with this id, t is null and nothing is filled.
            Table t = tx.Tables.GetItem(1024);
            // Writing starts at row 2, so row 1 of the table is left as the document has it.
            int row = 2;
            decimal total = 0M;
            // Light grey used as the background of the total row.
            Color c = Color.FromArgb(235, 235, 235);
            if (t != null)
            {
                _TransactionParent[] tpA = App.estClient.GetTransactionsFor(new Guid("44ccba3f-71ff-4ba9-9b14-5ffee1b920b2"), false, App.RegistrationAuthorization);
                if ((tpA != null) && (tpA.Length > 0))
                {
                    // Takes the second parent record, or the first when only one is returned.
                    _TransactionParent tp = tpA[tpA.Length > 1 ? 1 : 0];
                    // When the table is too short, the input position is put in the previous row's
                    // first cell and a row is added below it. For example, a 2-row table needs row
                    // 3, so one row is added under row 2.
                    if (t.Rows.Count < row)
                    {
                        this.tx.InputPosition = new InputPosition(t.Cells.GetItem(row - 1, 1).Start);
                        t.Rows.Add(TableAddPosition.Below, 1);
                    }
                    // The parent's type goes in column 1 and is bolded.
                    t.Cells.GetItem(row, 1).Text = tp.Parent.Type.ToString();
                    tx.Selection.Start = t.Cells.GetItem(row, 1).Start - 1;
                    tx.Selection.Length = t.Cells.GetItem(row, 1).Length;
                    tx.Selection.Bold = true;
                    row++;
                    if (t != null)
                    {
                        foreach (_TransactionGroup tg in tp.Transactions)
                        {
                            if (t.Rows.Count < row)
                            {
                                this.tx.InputPosition = new InputPosition(t.Cells.GetItem(row - 1, 1).Start);
                                t.Rows.Add(TableAddPosition.Below, 1);
                            }
                            // Each group's type goes in column 2, bolded, one row below its parent
                            // or previous items.
                            t.Cells.GetItem(row, 2).Text = tg.Transaction.Type.ToString();
                            tx.Selection.Start = t.Cells.GetItem(row, 2).Start - 1;
                            tx.Selection.Length = t.Cells.GetItem(row, 2).Length;
                            tx.Selection.Bold = true;
                            row++;
                            foreach (_TransactionItem ti in tg.TransactionItems)
                            {
                                // Receivable items are skipped and add neither a row nor an amount
                                // to the total.
                                if (ti.AccountType != EnumAccountTypes.Receivable)
                                {
                                    if (t.Rows.Count < row)
                                    {
                                        this.tx.InputPosition = new InputPosition(t.Cells.GetItem(row - 1, 1).Start);
                                        t.Rows.Add(TableAddPosition.Below, 1);
                                    }
                                    // Columns 1 and 2 of an item row are set to plain text,
                                    // whatever formatting the row had before.
                                    tx.Selection.Start = t.Cells.GetItem(row, 1).Start - 1;
                                    tx.Selection.Length = t.Cells.GetItem(row, 1).Length;
                                    tx.Selection.Bold = false;
                                    tx.Selection.Start = t.Cells.GetItem(row, 2).Start - 1;
                                    tx.Selection.Length = t.Cells.GetItem(row, 2).Length;
                                    tx.Selection.Bold = false;
                                    t.Cells.GetItem(row, 1).Text = ti.PostOnDate.ToShortDateString();
                                    t.Cells.GetItem(row, 2).Text = tp.UnitName;
                                    t.Cells.GetItem(row, 3).Text = ti.Description;
                                    // Amount is credit minus debit: credit 100 and debit 40 shows
                                    // 60 in the current culture's currency format.
                                    t.Cells.GetItem(row, 4).Text = (ti.CreditAmount - ti.DebitAmount).ToString("C");
                                    total += (ti.CreditAmount - ti.DebitAmount);
                                    row++;
                                }
                            }
                        }
                        // The total row is written only for a nonzero sum; items of +50 and -50
                        // add no total row.
                        if (total != 0)
                        {
                            if (t.Rows.Count < row)
                            {
                                this.tx.InputPosition = new InputPosition(t.Cells.GetItem(row - 1, 1).Start);
                                t.Rows.Add(TableAddPosition.Below, 1);
                            }
                            // The total row is shaded grey across all four columns, with the label
                            // and sum bolded.
                            t.Cells.GetItem(row, 1).CellFormat.BackColor = c;
                            t.Cells.GetItem(row, 2).CellFormat.BackColor = c;
                            t.Cells.GetItem(row, 3).CellFormat.BackColor = c;
                            t.Cells.GetItem(row, 4).CellFormat.BackColor = c;
                            t.Cells.GetItem(row, 3).Text = "Total";
                            t.Cells.GetItem(row, 4).Text = total.ToString("C");
                            tx.Selection.Start = t.Cells.GetItem(row, 3).Start - 1;
                            tx.Selection.Length = t.Cells.GetItem(row, 3).Length;
                            tx.Selection.Bold = true;
                            tx.Selection.Start = t.Cells.GetItem(row, 4).Start - 1;
                            tx.Selection.Length = t.Cells.GetItem(row, 4).Length;
                            tx.Selection.Bold = true;
                            row++;
                        }
                    }
                }
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.formsHost != null)
            {
                // The WinForms child is detached before the host is disposed, and the text control
                // is disposed after that.
                this.formsHost.Child = null;
                this.formsHost.Dispose();
            }
            if (this.tx != null) { this.tx.Dispose(); }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Icon = this.Owner.Icon;
            // A WinForms panel is put in the host, and the text control is docked to fill it.
            this.dockPanel = new System.Windows.Forms.Panel();
            this.formsHost.Child = this.dockPanel;
            this.tx = new TXTextControl.TextControl();
            this.dockPanel.Controls.Add(tx);
            this.tx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tx.ViewMode = TXTextControl.ViewMode.WebLayout;
            this.tx.Load(this.binaryData, TXTextControl.BinaryStreamType.MSWord);
            // Fields are replaced before the transaction table is filled, and both need the
            // document loaded first.
            ReplaceFieldsWithTestData();
            TestTransactions();
        }

        #endregion Methods
    }
}
