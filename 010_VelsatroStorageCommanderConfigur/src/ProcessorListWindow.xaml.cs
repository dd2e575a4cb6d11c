/*
 * Shows the payment processors of one _Location and lets the user add, edit and remove them
 * through ProcessorEditWindow dialogs. Setting Location fires OnLocationChanged, which copies
 * Location.Processors into the Processors dependency property. Each add or remove builds a new
 * array, stores it in Processors and writes the same array back to Location.Processors, so the
 * window and the location hold the same list. Location must be set before any add, edit or remove
 * handler runs, because those handlers dereference it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public partial class ProcessorListWindow : Window
    {
        #region Fields

        /// <summary>
        /// Registered with a null default and a change callback that re-runs GetProcessors, so it
        /// may be set after construction.
        /// </summary>
        public static DependencyProperty LocationProperty = DependencyProperty.Register(
            "Location", typeof(_Location), typeof(ProcessorListWindow),
            new PropertyMetadata(null, OnLocationChanged));

        /// <summary>
        /// Registered as "Processors" with no metadata, so its default is null until GetProcessors
        /// or a handler assigns an array.
        /// </summary>
        public static DependencyProperty ProcessorProperty = DependencyProperty.Register(
                    "Processors", typeof(_Processor[]), typeof(ProcessorListWindow));

        #endregion

        #region Properties

        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public _Processor[] Processors
        {
            get { return (_Processor[])GetValue(ProcessorProperty); }
            set { SetValue(ProcessorProperty, value); }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Location is still null at this point, so this call sets nothing; the list is filled only
        /// when Location is assigned later.
        /// </summary>
        public ProcessorListWindow()
        {
            InitializeComponent();
            GetProcessors();
        }

        #endregion

        #region Event Handlers

        private void buttonAddProcessor_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("Are you certain you want to add a new payment processor?", "Add Processor?", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }
            ProcessorEditWindow processorEditor = null;
            // The new processor starts with type None, a fresh Guid and the current Location's id,
            // so Location must be non-null here.
            _Processor processor = new _Processor();
            processor.ProcessorType = EnumProcessorTypes.None;
            processor.ProcessorId = Guid.NewGuid();
            processor.LocationId = Location.LocationId;

            processorEditor = new ProcessorEditWindow();
            processorEditor.CurrentProcessor = processor;
            processorEditor.Owner = this;
            processorEditor.IsNew = true;
            bool? dialogResult = processorEditor.ShowDialog();

            // A false or null dialog result, from a cancelled or closed editor, discards the new
            // processor. On OK the editor's CurrentProcessor is read back rather than the local
            // instance.
            if (dialogResult.GetValueOrDefault(false))
            {
                processor = processorEditor.CurrentProcessor;
                // A null Processors counts as empty. A new array is assigned rather than the old
                // one changed, so the dependency property receives a new value.
                List<_Processor> processorList = new List<_Processor>(Processors ?? new _Processor[0]);
                processorList.Add(processor);
                Processors = processorList.ToArray();
                Location.Processors = processorList.ToArray();
            }
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            // Removals are also pushed back to Location as they happen, so closing by the title
            // bar keeps them.
            Location.Processors = Processors;
            this.Close();
        }

        private void buttonEdit_Click(object sender, RoutedEventArgs e)
        {
            if (listProcessors.SelectedItem != null)
            {
                _Processor processor = listProcessors.SelectedItem as _Processor;
                EditProcessor(processor);
            }
        }

        private void buttonRemove_Click(object sender, RoutedEventArgs e)
        {
            if (listProcessors.SelectedItem == null)
            {
                MessageBox.Show("You must select a processor for removal", "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            MessageBoxResult result = MessageBox.Show("Are you sure you want to remove the selected processor?", "Remove Processor?", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                // The selected item is matched by ProcessorId before it is taken out. The
                // shortened array then replaces both Processors and Location.Processors.
                List<_Processor> processors = new List<_Processor>(Processors);
                if (processors != null && processors.Count > 0)
                {
                    _Processor toDelete = listProcessors.SelectedItem as _Processor;
                    if (processors.Any(x => x.ProcessorId == toDelete.ProcessorId))
                    {
                        processors.Remove(toDelete);
                        Processors = processors.ToArray();
                        Location.Processors = Processors;
                    }
                }
            }
        }

        private void listProcessors_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (listProcessors.SelectedItem != null)
            {
                EditProcessor((_Processor)listProcessors.SelectedItem);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Opens the editor on the selected processor object itself. On OK only the edited
        /// ProcessorType is copied up to Location.ProcessorType. Any exception from the dialog is
        /// passed to App.LogError rather than raised.
        /// </summary>
        private void EditProcessor(_Processor processorToEdit)
        {
            try
            {
                ProcessorEditWindow processorEditor = null;
                processorEditor = new ProcessorEditWindow();
                processorEditor.CurrentProcessor = processorToEdit;
                processorEditor.Owner = this;
                bool? dialogResult = processorEditor.ShowDialog();

                if (dialogResult.GetValueOrDefault(false))
                {
                    Location.ProcessorType = processorEditor.CurrentProcessor.ProcessorType;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private static void OnLocationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ProcessorListWindow)d).GetProcessors();
        }

        /// <summary>
        /// Copies Location.Processors into a new array for Processors. When Location is null or has
        /// no processors, Processors keeps whatever value it already had.
        /// </summary>
        private void GetProcessors()
        {
            List<_Processor> processors = new List<_Processor>();

            if (Location != null)
            {
                if (Location.Processors != null && Location.Processors.Length > 0)
                {
                    foreach (var proc in Location.Processors)
                    {
                        processors.Add(proc);
                    }
                    Processors = processors.ToArray();
                }
            }
        }


        #endregion

    }
}
