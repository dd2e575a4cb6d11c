/*
 * Lets the user choose a printer and a copy count, and will not close until the choice is valid.
 * On load, it lists the printers and selects the system default if it is listed. It then applies
 * the saved copy count, overrides both for receipts from settings, shows the document name and
 * type, and forces a blank or "0" count to "1". Continue checks for a selected printer and a count
 * from 1 to 500, then sets _allowClose so Window_Closing stops refusing. Callers set
 * PrinterSelectionDefaults before the window loads and read the choice from the controls
 * afterward.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Printing;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velsatro.StorageCommander.StorageCommanderV5.Misc
{
	/// <summary>
	/// Interaction logic for PrinterSelection.xaml
	/// </summary>
	public partial class PrinterSelection : Window
	{
		/// <summary>
		/// Closing is refused until Print passes validation, so the dialog cannot be dismissed
		/// without choosing, unless no printer is listed to choose from.
		/// </summary>
		private bool _allowClose = false;
        /// <summary>
        /// Requires one or more ASCII digits, so signs, spaces and empty text all fail.
        /// </summary>
        private static readonly Regex _numericRegex = new Regex("^[0-9]+$");

        /// <summary>
        /// Read once, in Window_Loaded. The default instance means a Letter notice with no document
        /// name.
        /// </summary>
        public SelectedDocumentProperties PrinterSelectionDefaults { get; set; } = new SelectedDocumentProperties();

        public PrinterSelection()
		{
			try
			{
				InitializeComponent();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		public PrintQueue SelectedPrintQueue { get; set; }

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				int tempInt;
				// TryParse fails on empty text or values beyond int range. For example, "600"
				// passes here but is rejected by the 500 limit just below.
				if (PrinterComboBox.SelectedItem != null && int.TryParse(CopiesTextBox.Text, out tempInt) && tempInt > 0)
				{
					if (tempInt > 500)
					{
						App.MessageBoxShow("Please enter a number of copies less than or equal to 500.", "Invalid Input", MessageBoxButton.OK, MessageBoxImage.Warning);
						return;
					}
					if (tempInt == 0)
					{
						App.MessageBoxShow("Please enter a number of copies greater than 0.", "Invalid Input", MessageBoxButton.OK, MessageBoxImage.Warning);
						return;
					}

					// Must be set before Close, or Window_Closing would cancel this close.
					_allowClose = true;
					DialogResult = true;
					Close();
				}
				else
				{
					App.MessageBoxShow("Please select a printer and enter a valid number of copies.", "Invalid Input", MessageBoxButton.OK, MessageBoxImage.Warning);
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void CopiesTextBox_Pasting(object sender, DataObjectPastingEventArgs e)
		{
			try
			{
				if (e.DataObject.GetDataPresent(DataFormats.Text))
				{
					var text = e.DataObject.GetData(DataFormats.Text) as string;

					// Checks only the pasted text. For example, pasting "12" is accepted, while "1
					// 2" or "-3" is cancelled.
					if (!_numericRegex.IsMatch(text))
					{
						e.CancelCommand();
					}
				}
				else
				{
					e.CancelCommand();
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void CopiesTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
		{
			try
			{
				// Marking non-digit input handled stops it from reaching the text box.
				e.Handled = !_numericRegex.IsMatch(e.Text);
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void PopulatePrinterComboBox(List<string> printers)
		{
			try
			{
				foreach (string p in printers)
				{
					PrinterComboBox.Items.Add(p);
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void SetDefaultPrinter(List<string> printers)
		{
            // The default is selected only when it appears among the listed names.
            var success = App.GetPrinterDefaultName(out var defaultPrinterName);
            if (success && !string.IsNullOrEmpty(defaultPrinterName) && printers.Contains(defaultPrinterName))
            {
                PrinterComboBox.SelectedItem = defaultPrinterName;
            }
        }

        /// <summary>
        /// Sets the document name and type in the Printer Selection Window based on the NoticeType.
        /// </summary>
        private void SetDocumentFields()
        {
            DocumentNameTextBox.Text = PrinterSelectionDefaults.DocumentName;
            // The notice type's enum name is turned into display text.
            DocumentTypeTextBox.Text = App.GetReadableEnumString(PrinterSelectionDefaults.NoticeType.ToString());
        }

        private void SetMiPrintCount()
        {
            // A zero or negative setting leaves the text box as the XAML set it.
            if(Settings.Default.MiPrintCount > 0)
            {
                int printCount = Settings.Default.MiPrintCount;
                CopiesTextBox.Text = printCount.ToString();
            }
        }

		private void SetReceiptPrinterIfNeeded(List<string> printers)
		{
            // Runs after SetDefaultPrinter, so a listed receipt printer replaces the default.
            // PayPrintCount is not range-checked, but a saved 0 becomes "1" in
            // ValidateCopiesTextBox.
            if (PrinterSelectionDefaults.NoticeType == EnumNoticeType.Receipt)
            {
                var receiptPrinterName = Settings.Default.ReceiptPrinter;
                if(!string.IsNullOrEmpty(receiptPrinterName) && printers != null && printers.Contains(receiptPrinterName))
                {
                    PrinterComboBox.SelectedItem = receiptPrinterName;
                    var copyCount = Settings.Default.PayPrintCount;
                    CopiesTextBox.Text = copyCount.ToString();
                }
            }
		}

		private void ValidateCopiesTextBox()
		{
			// Only empty text or exactly "0" is replaced. "00" stays, and then fails the
			// greater-than-zero check on Continue.
			if (string.IsNullOrEmpty(CopiesTextBox.Text) || CopiesTextBox.Text == "0")
			{
				CopiesTextBox.Text = "1";
			}
		}

		private void Window_Closing(object sender, CancelEventArgs e)
		{
			// With no printers listed, closing is allowed so the user is not trapped in the
			// dialog.
			if (!_allowClose && PrinterComboBox.Items.Count > 0)
			{
				e.Cancel = true;
				App.MessageBoxShow("Please finalize the printer settings selection and hit the \"Continue\" button.", "Try Again", MessageBoxButton.OK, MessageBoxImage.Information);
			}
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			try
			{
				List<string> printers = App.GetPrinterList();

				// A null or empty list skips the printer setup, but the later steps still run.
				// SetReceiptPrinterIfNeeded tolerates null.
				if (printers?.Count > 0)
				{
					PopulatePrinterComboBox(printers);
					SetDefaultPrinter(printers);
                    SetMiPrintCount();
				}

				SetReceiptPrinterIfNeeded(printers);

                SetDocumentFields();

				ValidateCopiesTextBox();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}
	}
}
