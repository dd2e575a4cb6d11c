using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Editors;
using QuaneniaSoftware.Windows.Controls.Editors.Primitives;
using Velsatro.StorageCommander.StorageCommanderV5.Cultures;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class ProrateCalculatorWindow : Window, System.Windows.Markup.IComponentConnector
    {
        private ApplicationInsightWindow aiw;

        internal RadioButton radioMoveIn;

        internal RadioButton radioMoveOut;

        internal RadioButton radioBasic;

        internal RadioButton radioMOProrateDaysUnused;

        internal RadioButton radioMOProrateDaysUsed;

        internal DoubleEditBox dRate;

        internal TextBlock textStart;

        internal DateTimeEditBox dateMoveIn;

        internal TextBlock textEnd;

        internal DateTimeEditBox dateMoveOut;

        internal TextBlock nbrDays;

        internal DoubleEditBox dDailyProrate;

        internal DoubleEditBox dTotal;

        internal Button buttonOK;

        private bool _contentLoaded;

        public ProrateCalculatorWindow()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void dateMoveIn_ValueChanged(object sender, PropertyChangedRoutedEventArgs<Nullable<DateTime>> e)
        {
            SetNumberOfDays();
        }

        private void dateMoveOut_ValueChanged(object sender, PropertyChangedRoutedEventArgs<Nullable<DateTime>> e)
        {
            SetNumberOfDays();
        }

        private void DoubleEditBox_ValueChanged(object sender, PropertyChangedRoutedEventArgs<Nullable<double>> e)
        {
            ReCalc();
        }

        private void radioButton_Checked(object sender, RoutedEventArgs e)
        {
            SetNumberOfDays();
            SetTitleAndDates();
            ReCalc();
        }

        private void ReCalc()
        {
            if (dateMoveIn.Value.HasValue && dateMoveIn.Value.Value.Day == 1 && radioMoveIn.IsChecked.GetValueOrDefault())
            {
                dTotal.Value = dRate.Value;
                return;
            }
            EnumProrateTypes prorateType = ((MainWindow)Application.Current.MainWindow).CurrentFacility.ProrateType;
            if (prorateType != EnumProrateTypes.Yearly365 && prorateType != EnumProrateTypes.MonthlyActual && prorateType != EnumProrateTypes.Monthly30)
            {
                return;
            }
            if (!dRate.Value.HasValue || !dateMoveIn.Value.HasValue || !dateMoveOut.Value.HasValue)
            {
                return;
            }
            DateTime moveInDate = dateMoveIn.Value.Value;
            DateTime moveOutDate = dateMoveOut.Value.Value;
            switch (prorateType)
            {
                case EnumProrateTypes.Yearly365:
                    {
                        dDailyProrate.Value = Math.Round(dRate.Value.Value * 12.0 / 365.0, 2);
                        break;
                    }
                case EnumProrateTypes.Monthly30:
                    {
                        dDailyProrate.Value = Math.Round(dRate.Value.Value / 30.0, 2);
                        break;
                    }
                default:
                    {
                        if (moveInDate.Month != moveOutDate.Month || moveInDate.Year != moveOutDate.Year)
                        {
                            double dailyRate = Math.Round(dRate.Value.Value / DateTime.DaysInMonth(moveInDate.Year, moveInDate.Month), 2);
                            DateTime day = moveInDate;
                            double total = 0.0;
                            bool firstDay = true;
                            do
                            {
                                if (!firstDay && day.Month != day.AddDays(-1.0).Month)
                                {
                                    dailyRate = Math.Round(dRate.Value.Value / DateTime.DaysInMonth(day.Year, day.Month), 2);
                                }
                                total += dailyRate;
                                day = day.AddDays(1.0);
                                firstDay = false;
                            }
                            while (day < moveOutDate || (day == moveOutDate && (!radioMoveOut.IsChecked.GetValueOrDefault() || !radioMOProrateDaysUnused.IsChecked.GetValueOrDefault())));
                            dTotal.Value = Math.Round(total, 2);
                            return;
                        }
                        dDailyProrate.Value = Math.Round(dRate.Value.Value / DateTime.DaysInMonth(moveOutDate.Year, moveOutDate.Month), 2);
                        break;
                    }
            }
            int days = (moveOutDate - moveInDate).Days;
            if (!radioMoveOut.IsChecked.GetValueOrDefault() || !radioMOProrateDaysUnused.IsChecked.GetValueOrDefault())
            {
                days++;
            }
            double? dailyProrate = dDailyProrate.Value;
            dTotal.Value = dailyProrate.HasValue ? dailyProrate.Value * days : (double?)null;
        }

        private void SetNumberOfDays()
        {
            if (dateMoveIn.Value.HasValue && dateMoveOut.Value.HasValue)
            {
                int days = (dateMoveOut.Value.Value - dateMoveIn.Value.Value).Days;
                if (!radioMOProrateDaysUnused.IsChecked.GetValueOrDefault() || !radioMoveOut.IsChecked.GetValueOrDefault())
                {
                    days++;
                }
                nbrDays.Text = days.ToString();
                ReCalc();
            }
        }

        private void SetTitleAndDates()
        {
            if (radioBasic.IsChecked.GetValueOrDefault())
            {
                textStart.Text = Cultures.Resources.Universal_StartColon;
                textEnd.Text = Cultures.Resources.Universal_EndColon;
            }
            else if (radioMoveIn.IsChecked.GetValueOrDefault())
            {
                textStart.Text = Cultures.Resources.ContractDetailCtrl_MoveIn;
                textEnd.Text = Cultures.Resources.Universal_Month + " " + Cultures.Resources.Universal_EndColon;
                dateMoveIn.Value = DateTime.Today;
                dateMoveOut.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));
            }
            else if (radioMOProrateDaysUsed.IsChecked.GetValueOrDefault())
            {
                textStart.Text = Cultures.Resources.Universal_Month + " " + Cultures.Resources.Universal_StartColon;
                textEnd.Text = Cultures.Resources.ContractDetailCtrl_MoveOut;
                dateMoveIn.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                dateMoveOut.Value = DateTime.Today;
            }
            else
            {
                textStart.Text = Cultures.Resources.ContractDetailCtrl_MoveOut;
                textEnd.Text = Cultures.Resources.Universal_Month + " " + Cultures.Resources.Universal_EndColon;
                dateMoveIn.Value = DateTime.Today;
                dateMoveOut.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            aiw.PostPageView();
            Application.Current.MainWindow.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Icon = Owner.Icon;
            aiw = new ApplicationInsightWindow("Calculator");
            radioMoveIn.IsChecked = true;
            radioMOProrateDaysUnused.IsChecked = true;
            dRate.Value = 100.0;
            ReCalc();
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Uri resourceLocator = new Uri("/StorageCommanderV5;component/help/proratecalculatorwindow.xaml", UriKind.Relative);
            Application.LoadComponent(this, resourceLocator);
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    {
                        ((ProrateCalculatorWindow)target).Loaded += Window_Loaded;
                        ((ProrateCalculatorWindow)target).Closing += Window_Closing;
                        break;
                    }
                case 2:
                    {
                        radioMoveIn = (RadioButton)target;
                        radioMoveIn.Checked += radioButton_Checked;
                        break;
                    }
                case 3:
                    {
                        radioMoveOut = (RadioButton)target;
                        radioMoveOut.Checked += radioButton_Checked;
                        break;
                    }
                case 4:
                    {
                        radioBasic = (RadioButton)target;
                        radioBasic.Checked += radioButton_Checked;
                        break;
                    }
                case 5:
                    {
                        radioMOProrateDaysUnused = (RadioButton)target;
                        radioMOProrateDaysUnused.Checked += radioButton_Checked;
                        break;
                    }
                case 6:
                    {
                        radioMOProrateDaysUsed = (RadioButton)target;
                        radioMOProrateDaysUsed.Checked += radioButton_Checked;
                        break;
                    }
                case 7:
                    {
                        dRate = (DoubleEditBox)target;
                        dRate.ValueChanged += DoubleEditBox_ValueChanged;
                        break;
                    }
                case 8:
                    {
                        textStart = (TextBlock)target;
                        break;
                    }
                case 9:
                    {
                        dateMoveIn = (DateTimeEditBox)target;
                        dateMoveIn.ValueChanged += dateMoveIn_ValueChanged;
                        break;
                    }
                case 10:
                    {
                        textEnd = (TextBlock)target;
                        break;
                    }
                case 11:
                    {
                        dateMoveOut = (DateTimeEditBox)target;
                        dateMoveOut.ValueChanged += dateMoveOut_ValueChanged;
                        break;
                    }
                case 12:
                    {
                        nbrDays = (TextBlock)target;
                        break;
                    }
                case 13:
                    {
                        dDailyProrate = (DoubleEditBox)target;
                        break;
                    }
                case 14:
                    {
                        dTotal = (DoubleEditBox)target;
                        break;
                    }
                case 15:
                    {
                        buttonOK = (Button)target;
                        buttonOK.Click += buttonOK_Click;
                        break;
                    }
                default:
                    {
                        _contentLoaded = true;
                        break;
                    }
            }
        }
    }
}
