using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Two lists: the items on offer (listSource) and those chosen (listSelection). The owning
    /// window fills both and moves items on the four buttons' Click; the control only records
    /// that a button was used (IsDirty), which the owner clears after saving.
    /// </summary>
    public partial class ucPickList : UserControl
    {
        public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(bool), typeof(ucPickList));
        public bool IsDirty
        {
            get { return (bool)GetValue(IsDirtyProperty); }
            set { SetValue(IsDirtyProperty, value); }
        }

        public static DependencyProperty SourceTitleProperty = DependencyProperty.Register("SourceTitle", typeof(string), typeof(ucPickList), new PropertyMetadata("Available"));
        public string SourceTitle
        {
            get { return (string)GetValue(SourceTitleProperty); }
            set { SetValue(SourceTitleProperty, value); }
        }

        public static DependencyProperty SelectionTitleProperty = DependencyProperty.Register("SelectionTitle", typeof(string), typeof(ucPickList), new PropertyMetadata("Selected"));
        public string SelectionTitle
        {
            get { return (string)GetValue(SelectionTitleProperty); }
            set { SetValue(SelectionTitleProperty, value); }
        }

        public static DependencyProperty SelectionItemTemplateProperty = DependencyProperty.Register("SelectionItemTemplate", typeof(DataTemplate), typeof(ucPickList));
        public DataTemplate SelectionItemTemplate
        {
            get { return (DataTemplate)GetValue(SelectionItemTemplateProperty); }
            set { SetValue(SelectionItemTemplateProperty, value); }
        }

        public ucPickList()
        {
            InitializeComponent();
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            IsDirty = true;
        }
    }
}
