/*
 * Modal prompt whose Continue button closes it with a dialog result of true and whose Void button
 * closes it with false, so the caller reads the choice from ShowDialog's return value.
 */
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	/// <summary>
	/// Interaction logic for ApporvedNoSignatureWindow.xaml
	/// </summary>
	public partial class ApporvedNoSignatureWindow : Window
	{
		public ApporvedNoSignatureWindow()
		{
			this.InitializeComponent();
		}
		private void buttonContinue_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
			Close();
		}
		private void buttonVoid_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
			Close();
		}
	}
}
