using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for TabNextPrevButtons.xaml
    /// </summary>
    public partial class TabNextPrevButtons : UserControl
    {
        #region Public Properties

        /// <summary>
        /// Simple tab control attached
        /// </summary>
        public static DependencyProperty AssociatedTabControlProperty = DependencyProperty.Register("AssociatedTabControl", typeof(TabControl),
        typeof(TabNextPrevButtons));

        /// <summary>
        /// The tab control whose selection the buttons follow and move; when null the Prev and Next
        /// clicks do nothing.
        /// </summary>
        public TabControl AssociatedTabControl
        {
            get
            {
                return (TabControl)GetValue(AssociatedTabControlProperty);
            }
            set
            {
                SetValue(AssociatedTabControlProperty, value);
            }
        }

        /// <summary>
        /// When true, a Next button that is disabled on the last tab is left focusable.
        /// </summary>
        public static DependencyProperty EnableFinishProperty = DependencyProperty.Register("EnableFinish", typeof(bool),
            typeof(TabNextPrevButtons));

        public bool EnableFinish
        {
            get { return (bool)GetValue(EnableFinishProperty); }
            set { SetValue(EnableFinishProperty, value); }
        }

        public static DependencyProperty FinishButtonNameProperty = DependencyProperty.Register("FinishButtonName", typeof(string),
            typeof(TabNextPrevButtons));

        public string FinishButtonName
        {
            get { return (string)GetValue(FinishButtonNameProperty); }
            set { SetValue(FinishButtonNameProperty, value); }
        }

        public static DependencyProperty NextButtonNameProperty = DependencyProperty.Register("NextButtonName", typeof(string),
            typeof(TabNextPrevButtons));

        public string NextButtonName
        {
            get { return (string)GetValue(NextButtonNameProperty); }
            set { SetValue(NextButtonNameProperty, value); }
        }

        public static DependencyProperty NextButtonVisibilityProperty = DependencyProperty.Register("NextButtonVisibility", typeof(Visibility),
            typeof(TabNextPrevButtons), new PropertyMetadata(Visibility.Visible));

        public Visibility NextButtonVisibility
        {
            get { return (Visibility)GetValue(NextButtonVisibilityProperty); }
            set { SetValue(NextButtonVisibilityProperty, value); }
        }

        public static DependencyProperty PrevButtonNameProperty = DependencyProperty.Register("PrevButtonName", typeof(string),
            typeof(TabNextPrevButtons));

        public string PrevButtonName
        {
            get { return (string)GetValue(PrevButtonNameProperty); }
            set { SetValue(PrevButtonNameProperty, value); }
        }

        #endregion

        #region Events

        // Next Button Events and Handlers
        public delegate void NextButton_ClickEventHandler(object sender, RoutedEventArgs e);

        /// <summary>
        /// Bubbles, so an outer handler can mark it handled to stop this control from changing the
        /// tab.
        /// </summary>
        public static RoutedEvent NextButton_ClickEvent =
             EventManager.RegisterRoutedEvent("NextButton_Click",
                 RoutingStrategy.Bubble, typeof(NextButton_ClickEventHandler), typeof(TabNextPrevButtons));

        public event NextButton_ClickEventHandler NextButton_Click
        {
            add { AddHandler(NextButton_ClickEvent, value); }
            remove { RemoveHandler(NextButton_ClickEvent, value); }
        }

        // Previous Button Events and Handlers
        public delegate void PreviousButton_ClickEventHandler(object sender, RoutedEventArgs e);

        public static RoutedEvent PreviousButton_ClickEvent =
             EventManager.RegisterRoutedEvent("PreviousButton_Click",
                 RoutingStrategy.Bubble, typeof(PreviousButton_ClickEventHandler), typeof(TabNextPrevButtons));

        public event PreviousButton_ClickEventHandler PreviousButton_Click
        {
            add { AddHandler(PreviousButton_ClickEvent, value); }
            remove { RemoveHandler(PreviousButton_ClickEvent, value); }
        }

        // Finish Button Events and Handlers
        public delegate void FinishButton_ClickEventHandler(object sender, RoutedEventArgs e);

        public static RoutedEvent FinishButton_ClickEvent =
             EventManager.RegisterRoutedEvent("FinishButton_Click",
                 RoutingStrategy.Bubble, typeof(FinishButton_ClickEventHandler), typeof(TabNextPrevButtons));

        public event FinishButton_ClickEventHandler FinishButton_Click
        {
            add { AddHandler(FinishButton_ClickEvent, value); }
            remove { RemoveHandler(FinishButton_ClickEvent, value); }
        }

        #endregion

        #region Ctor

        public TabNextPrevButtons()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions And Events

        /// <summary>
        /// Raised if the monitored tab control selection is changed from the outside world
        /// </summary>
        private void _tb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Prev and Next are enabled only from this handler, and it runs only after a selection
            // change.
            if (AssociatedTabControl != null)
            {
                if (AssociatedTabControl.SelectedIndex == 0)
                {
                    //User can only go forward
                    buttonPrev.IsEnabled = false;
                    buttonNext.Content = NextButtonName;
                    buttonNext.Focusable = false;
                    buttonNext.IsEnabled = true;
                }
                else
                {
                    //Not on first tab
                    buttonPrev.IsEnabled = true;

                    // Compares the raw index, so a last tab that is hidden is still counted as the
                    // end.
                    if (AssociatedTabControl.SelectedIndex == AssociatedTabControl.Items.Count - 1)
                    {
                        if (EnableFinish)
                        {
                            //User can now click finish
                            buttonNext.IsEnabled = false;
                            buttonNext.Focusable = true;
                        }
                        else
                        {
                            //User can only go backwards
                            buttonNext.IsEnabled = false;
                            buttonNext.Focusable = false;
                        }
                    }
                    else
                    {
                        buttonNext.IsEnabled = true;
                        buttonNext.Focusable = false;
                    }
                }
            }
        }

        private void buttonFinish_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(FinishButton_ClickEvent));
        }

        private void buttonFinish_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking a second click as handled keeps a double click from raising Finish twice.
            if (e.ClickCount > 1)
            {
                e.Handled = true;
            }
        }

        private void buttonNext_Click(object sender, RoutedEventArgs e)
        {
            // Next is raised only when a tab lies after the current one; the last tab raises
            // nothing.
            if ((AssociatedTabControl != null) && (AssociatedTabControl.Items != null) && (AssociatedTabControl.SelectedIndex < AssociatedTabControl.Items.Count - 1))
            {
                RaiseEvent(new RoutedEventArgs(NextButton_ClickEvent));
            }
        }

        private void buttonPrev_Click(object sender, RoutedEventArgs e)
        {
            // Previous is raised only when the first tab is not selected.
            if ((AssociatedTabControl != null) && (AssociatedTabControl.Items != null) && (AssociatedTabControl.SelectedIndex > 0))
            {
                RaiseEvent(new RoutedEventArgs(PreviousButton_ClickEvent));
            }
        }

        /// <summary>
        /// Handles this control's own Next event; it is skipped if an outer handler marked the
        /// event handled first.
        /// </summary>
        private void TabNextPrevButtons_NextButton_Click(object sender, RoutedEventArgs e)
        {
            if (!e.Handled)
            {
                // Each step raises SelectionChanged, so the button states are reset on every
                // hidden tab passed over.
                AssociatedTabControl.SelectedIndex++;

                // Skips hidden tabs. Every item must be a TabItem, and the loop does not stop at
                // the end of the list. If the tabs from here to the end are all hidden, it walks
                // past the last index.
                while (((TabItem)AssociatedTabControl.SelectedItem).Visibility != Visibility.Visible)
                {
                    AssociatedTabControl.SelectedIndex++;
                }

                ((TabItem)AssociatedTabControl.SelectedItem).BringIntoView();
            }
        }

        private void TabNextPrevButtons_PreviousButton_Click(object sender, RoutedEventArgs e)
        {
            if (!e.Handled)
            {
                // Each step raises SelectionChanged in the same way as in the Next handler.
                AssociatedTabControl.SelectedIndex--;

                // Skips hidden tabs going backwards. If none before this point is visible, it
                // walks below index zero.
                while (((TabItem)AssociatedTabControl.SelectedItem).Visibility != Visibility.Visible)
                {
                    AssociatedTabControl.SelectedIndex--;
                }

                ((TabItem)AssociatedTabControl.SelectedItem).BringIntoView();
            }
        }

        /// <summary>
        /// Loaded can fire again after Unloaded, and each time it adds these handlers once more, so
        /// one click then moves more than one tab. The tab control is read only here, so one
        /// assigned later is never followed.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            NextButton_Click += new NextButton_ClickEventHandler(TabNextPrevButtons_NextButton_Click);
            PreviousButton_Click += new PreviousButton_ClickEventHandler(TabNextPrevButtons_PreviousButton_Click);

            if (AssociatedTabControl != null)
            {
                AssociatedTabControl.SelectionChanged += new SelectionChangedEventHandler(_tb_SelectionChanged);
            }
        }

        /// <summary>
        /// Detaches the button click handlers wired in XAML, and they are not added back on a later
        /// Loaded. The Next and Previous handlers added in Loaded stay attached.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if (AssociatedTabControl != null)
            {
                AssociatedTabControl.SelectionChanged -= new SelectionChangedEventHandler(_tb_SelectionChanged);
            }

            if (buttonNext != null)
            {
                buttonNext.Click -= new RoutedEventHandler(buttonNext_Click);
            }
            if (buttonPrev != null)
            {
                buttonPrev.Click -= new RoutedEventHandler(buttonPrev_Click);
            }
        }

        #endregion
    }
}
