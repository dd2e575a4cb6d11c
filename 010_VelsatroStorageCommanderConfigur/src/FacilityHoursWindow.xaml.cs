/*
 * Edits the weekly opening hours of one location for one of two categories, Gate or Office, and
 * sends the changed location to the service. The caller sets Location; Window_Loaded and each
 * category change call LoadHours, which, when the location has hours, clears the 28 time boxes and
 * seven Closed checkboxes and refills them by parsing stored "h:mm AM" strings for the selected
 * category. Each Closed checkbox disables or enables its day's six inputs. Save rebuilds seven
 * rows for the selected category, keeps the other category's rows and calls
 * App.estClient.UpdateLocation. A completed save sets bSaveChanges, which Close returns as
 * DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public partial class FacilityHoursWindow : System.Windows.Window
    {
        /// <summary>
        /// Registered with no default metadata, so Categories reads null until the constructor
        /// assigns the two category names. The name passed to Register matches the CLR wrapper
        /// below, which only forwards to GetValue and SetValue.
        /// </summary>
        public static DependencyProperty CategoriesProperty = DependencyProperty.Register("Categories", typeof(string[]), typeof(FacilityHoursWindow));
        /// <summary>
        /// Location is never assigned inside this class, so the code that opens the window sets it.
        /// Until then LoadHours does nothing, and Save reads Location.Hours and Location.LocationId
        /// with no null check, so it needs Location set.
        /// </summary>
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(FacilityHoursWindow));
        /// <summary>
        /// Holds the AM/PM choices set in the constructor; no method in this class reads Times
        /// back, and as a dependency property it is available to bindings on the window.
        /// </summary>
        public static DependencyProperty TimesProperty = DependencyProperty.Register("Times", typeof(string[]), typeof(FacilityHoursWindow));

        public string[] Categories
        {
            get { return (string[])GetValue(CategoriesProperty); }
            set { SetValue(CategoriesProperty, value); }
        }

        /// <summary>
        /// Save assigns Location.Hours through this getter, which only compiles if _Location is a
        /// reference type. So the new hours land on the very object the caller passed in, whether
        /// or not the service call then succeeds.
        /// </summary>
        public ESTServices._Location Location
        {
            get { return (ESTServices._Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public string[] Times
        {
            get { return (string[])GetValue(TimesProperty); }
            set { SetValue(TimesProperty, value); }
        }

        // private
        private bool bSaveChanges = false;


        /// <summary>
        /// Times and Categories are filled before comboCategory gets its ItemsSource, and
        /// SelectedIndex 1 picks "Office", the second entry, as the starting category. Location
        /// normally still holds its null default here, so a LoadHours reached through that
        /// selection change stops at its guard; the first real fill happens in Window_Loaded.
        /// </summary>
        public FacilityHoursWindow()
        {
            this.InitializeComponent();

            // Add any initialization after the InitializeComponent() call.
            Times = new string[] { "AM", "PM" };
            Categories = new string[] { "Gate", "Office" };
            // Save and LoadHours cast comboCategory.SelectedValue to string and compare it with
            // "Office" and with stored Category values. These two array entries must therefore
            // keep the exact spellings used in the stored rows.
            this.comboCategory.ItemsSource = Categories;
            this.comboCategory.SelectedIndex = 1;
        }



        /// <summary>
        /// DialogResult becomes true once any Save during this window's life has got past its
        /// service call, even if fields were edited afterwards and not saved again. It stays false
        /// if no save was clicked or every save threw. WPF only accepts DialogResult on a window
        /// opened with ShowDialog.
        /// </summary>
        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = bSaveChanges;
            this.Close();
        }

        /// <summary>
        /// Rebuilds the selected category's week. Seven rows, Sunday through Saturday, are made
        /// from the inputs, replace every row of that category and follow the other category's
        /// rows, which are kept as they were. Example: 7 Gate plus 7 Office rows, saved with Office
        /// selected, give the 7 Gate rows followed by 7 new Office rows, 14 in all.
        /// </summary>
        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            // The list is a copy of Location.Hours, so Location keeps its old array until the
            // assignment below. If Location.Hours is null, the list starts empty.
            List<ESTServices._Hours> hours = new List<ESTServices._Hours>(Location.Hours ?? new ESTServices._Hours[0]);

            // hours comes from a constructor and so is not null. The Count test takes this branch
            // when the location had no rows at all, and the seven new rows are simply appended.
            if ((hours != null) && (hours.Count == 0))
            {
                // IsChecked is a bool?, so only an explicit false takes the time branch; a
                // checkbox in the null, indeterminate state saves the day as "Closed".
                if (this.checkSunClosed.IsChecked == false)
                {
                    // Times are stored as text built from three inputs: hours "9", minutes "30"
                    // and combo "AM" give "9:30 AM", the shape LoadHours parses back. Nothing
                    // checks the boxes, so empty boxes give ": AM", and a combo with no selection
                    // adds nothing after the space, giving "9:30 ".
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Sunday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = this.tbSunOpenHrs.Text + ":" + this.tbSunOpenMins.Text + " " + comboOpenSun.SelectedValue?.ToString(),
                        EndTime = this.tbSunCloseHrs.Text + ":" + this.tbSunCloseMins.Text + " " + this.comboCloseSun.SelectedValue?.ToString()
                    });
                }
                else
                {
                    // A closed day still gets a row, with "Closed" in both StartTime and EndTime.
                    // LoadHours recognises it by that exact word in StartTime. The Category test
                    // maps any selection other than "Office", including none, to "Gate".
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Sunday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = "Closed",
                        EndTime = "Closed"
                    });
                }

                // Monday's minute boxes are named tbSMonOpenMins and tbSMonCloseMins, unlike the
                // other days. ClearValues, LoadHours and the Monday handlers use the same names,
                // so renaming those controls means changing every one of those places.
                if (this.checkMonClosed.IsChecked == false)
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Monday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = this.tbMonOpenHrs.Text + ":" + this.tbSMonOpenMins.Text + " " + this.comboOpenMon.SelectedValue?.ToString(),
                        EndTime = this.tbMonCloseHrs.Text + ":" + this.tbSMonCloseMins.Text + " " + this.comboCloseMon.SelectedValue?.ToString()
                    });
                }
                else
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Monday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = "Closed",
                        EndTime = "Closed"
                    });
                }

                // Tuesday's close-hours box is tbTueClosenHrs; that spelling recurs in both Save
                // branches, ClearValues, LoadHours and the Tuesday handlers.
                if (this.checkTueClosed.IsChecked == false)
                {
                    // Open and close strings come from separate inputs and are not compared, so a
                    // closing time earlier than the opening time is saved as typed.
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Tuesday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = this.tbTueOpenHrs.Text + ":" + this.tbTueOpenMins.Text + " " + this.comboOpenTue.SelectedValue?.ToString(),
                        EndTime = this.tbTueClosenHrs.Text + ":" + this.tbTueCloseMins.Text + " " + this.comboCloseTue.SelectedValue?.ToString()
                    });
                }
                else
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Tuesday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = "Closed",
                        EndTime = "Closed"
                    });
                }

                // Every new row gets a fresh Guid, so after each save the selected category's
                // seven rows have HoursId values different from the rows they replace.
                if (this.checkWedClosed.IsChecked == false)
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Wednesday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = this.tbWedOpenHrs.Text + ":" + this.tbWedOpenMins.Text + " " + this.comboOpenWed.SelectedValue?.ToString(),
                        EndTime = this.tbWedCloseHrs.Text + ":" + this.tbWedCloseMins.Text + " " + this.comboCloseWed.SelectedValue?.ToString()
                    });
                }
                else
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Wednesday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = "Closed",
                        EndTime = "Closed"
                    });
                }

                // Disabled inputs still hold text, but a checked Closed box sends the day to the
                // "Closed" branch, so that text is never read.
                if (this.checkThuClosed.IsChecked == false)
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Thursday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = this.tbThuOpenHrs.Text + ":" + this.tbThuOpenMins.Text + " " + this.comboOpenThu.SelectedValue?.ToString(),
                        EndTime = this.tbThuCloseHrs.Text + ":" + this.tbThuCloseMins.Text + " " + this.comboCloseThu.SelectedValue?.ToString()
                    });
                }
                else
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Thursday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = "Closed",
                        EndTime = "Closed"
                    });
                }

                // The day is known only by its English Description string. LoadHours matches it
                // with an exact, case-sensitive comparison, so the names must stay identical in
                // both methods.
                if (this.checkFriClosed.IsChecked == false)
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Friday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = this.tbFriOpenHrs.Text + ":" + this.tbFriOpenMins.Text + " " + this.comboOpenFri.SelectedValue?.ToString(),
                        EndTime = this.tbFriCloseHrs.Text + ":" + this.tbFriCloseMins.Text + " " + this.comboCloseFri.SelectedValue?.ToString()
                    });
                }
                else
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Friday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = "Closed",
                        EndTime = "Closed"
                    });
                }

                // Saturday is added last, so within the new rows the days run Sunday to Saturday
                // in that order.
                if (this.checkSatClosed.IsChecked == false)
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Saturday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = this.tbSatOpenHrs.Text + ":" + this.tbSatOpenMins.Text + " " + this.comboOpenSat.SelectedValue?.ToString(),
                        EndTime = this.tbSatCloseHrs.Text + ":" + this.tbSatCloseMins.Text + " " + this.comboCloseSat.SelectedValue?.ToString()
                    });
                }
                else
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Saturday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = "Closed",
                        EndTime = "Closed"
                    });
                }

                // Location.Hours is replaced before the service call. If UpdateLocation throws,
                // the exception leaves this handler, Location already carries the new array, and
                // bSaveChanges keeps its earlier value.
                Location.Hours = hours.ToArray();
                // The whole Location goes out, carrying the other category's rows as well,
                // together with App.RegistrationAuthorization.
                App.estClient.UpdateLocation(Location, App.RegistrationAuthorization);
                bSaveChanges = true;
            }
            else
            {
                // Removal compares Category with the raw selected string, so every row of that
                // category goes, whatever its day and however many duplicates there were. A week
                // that held two Monday rows comes back with exactly one. Rows of the other
                // category stay at the front of the list in their old order.
                hours.RemoveAll(x => x.Category == (string)comboCategory.SelectedValue);

                // From here the seven days are appended exactly as in the empty-list branch above,
                // so any change to how a day's row is built has to be made in both branches.
                if (this.checkSunClosed.IsChecked == false)
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Sunday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = this.tbSunOpenHrs.Text + ":" + this.tbSunOpenMins.Text + " " + this.comboOpenSun.SelectedValue?.ToString(),
                        EndTime = this.tbSunCloseHrs.Text + ":" + this.tbSunCloseMins.Text + " " + this.comboCloseSun.SelectedValue?.ToString()
                    });
                }
                else
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Sunday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = "Closed",
                        EndTime = "Closed"
                    });
                }

                if (this.checkMonClosed.IsChecked == false)
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Monday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = this.tbMonOpenHrs.Text + ":" + this.tbSMonOpenMins.Text + " " + this.comboOpenMon.SelectedValue?.ToString(),
                        EndTime = this.tbMonCloseHrs.Text + ":" + this.tbSMonCloseMins.Text + " " + this.comboCloseMon.SelectedValue?.ToString()
                    });
                }
                else
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Monday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = "Closed",
                        EndTime = "Closed"
                    });
                }

                if (this.checkTueClosed.IsChecked == false)
                {
                    // Tuesday reads tbTueClosenHrs for the closing hour, the same box LoadHours
                    // fills from EndTime.
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Tuesday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = this.tbTueOpenHrs.Text + ":" + this.tbTueOpenMins.Text + " " + this.comboOpenTue.SelectedValue?.ToString(),
                        EndTime = this.tbTueClosenHrs.Text + ":" + this.tbTueCloseMins.Text + " " + this.comboCloseTue.SelectedValue?.ToString()
                    });
                }
                else
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Tuesday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = "Closed",
                        EndTime = "Closed"
                    });
                }

                if (this.checkWedClosed.IsChecked == false)
                {
                    // Close hours "5", minutes "00" and combo "PM" give EndTime "5:00 PM". Minutes
                    // are not padded, so typing "0" stores "5:0 PM".
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Wednesday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = this.tbWedOpenHrs.Text + ":" + this.tbWedOpenMins.Text + " " + this.comboOpenWed.SelectedValue?.ToString(),
                        EndTime = this.tbWedCloseHrs.Text + ":" + this.tbWedCloseMins.Text + " " + this.comboCloseWed.SelectedValue?.ToString()
                    });
                }
                else
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Wednesday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = "Closed",
                        EndTime = "Closed"
                    });
                }

                if (this.checkThuClosed.IsChecked == false)
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Thursday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = this.tbThuOpenHrs.Text + ":" + this.tbThuOpenMins.Text + " " + this.comboOpenThu.SelectedValue?.ToString(),
                        EndTime = this.tbThuCloseHrs.Text + ":" + this.tbThuCloseMins.Text + " " + this.comboCloseThu.SelectedValue?.ToString()
                    });
                }
                else
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Thursday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = "Closed",
                        EndTime = "Closed"
                    });
                }

                // Friday reads tbFriOpenHrs, tbFriOpenMins, tbFriCloseHrs and tbFriCloseMins, the
                // same boxes checkFriClosed_Checked disables.
                if (this.checkFriClosed.IsChecked == false)
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Friday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = this.tbFriOpenHrs.Text + ":" + this.tbFriOpenMins.Text + " " + this.comboOpenFri.SelectedValue?.ToString(),
                        EndTime = this.tbFriCloseHrs.Text + ":" + this.tbFriCloseMins.Text + " " + this.comboCloseFri.SelectedValue?.ToString()
                    });
                }
                else
                {
                    // Closed rows carry "Closed" in EndTime too, though LoadHours decides both
                    // halves of the day from StartTime alone.
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Friday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = "Closed",
                        EndTime = "Closed"
                    });
                }

                if (this.checkSatClosed.IsChecked == false)
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Saturday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = this.tbSatOpenHrs.Text + ":" + this.tbSatOpenMins.Text + " " + this.comboOpenSat.SelectedValue?.ToString(),
                        EndTime = this.tbSatCloseHrs.Text + ":" + this.tbSatCloseMins.Text + " " + this.comboCloseSat.SelectedValue?.ToString()
                    });
                }
                else
                {
                    hours.Add(new ESTServices._Hours()
                    {
                        HoursId = Guid.NewGuid(),
                        LocationId = Location.LocationId,
                        Description = "Saturday",
                        Category = ((string)comboCategory.SelectedValue == "Office") ? "Office" : "Gate",
                        StartTime = "Closed",
                        EndTime = "Closed"
                    });
                }

                // Same replacement and send as in the empty-list branch. The array now holds the
                // other category's rows followed by the seven new rows.
                Location.Hours = hours.ToArray();
                App.estClient.UpdateLocation(Location, App.RegistrationAuthorization);
                bSaveChanges = true;
            }
        }

        /// <summary>
        /// Disables all six Friday time inputs while the day is marked closed. Their text is kept,
        /// so unchecking brings the old values back into play. Setting IsChecked in code, as
        /// LoadHours does, raises Checked just as a click does.
        /// </summary>
        private void checkFriClosed_Checked(object sender, RoutedEventArgs e)
        {
            this.tbFriCloseHrs.IsEnabled = false;
            this.tbFriCloseMins.IsEnabled = false;
            this.tbFriOpenHrs.IsEnabled = false;
            this.tbFriOpenMins.IsEnabled = false;
            this.comboOpenFri.IsEnabled = false;
            this.comboCloseFri.IsEnabled = false;
        }

        /// <summary>
        /// Re-enables the same six Friday inputs; nothing is refilled, so they show whatever text
        /// they held before the box was checked.
        /// </summary>
        private void checkFriClosed_Unchecked(object sender, RoutedEventArgs e)
        {
            this.tbFriCloseHrs.IsEnabled = true;
            this.tbFriCloseMins.IsEnabled = true;
            this.tbFriOpenHrs.IsEnabled = true;
            this.tbFriOpenMins.IsEnabled = true;
            this.comboOpenFri.IsEnabled = true;
            this.comboCloseFri.IsEnabled = true;
        }

        /// <summary>
        /// Monday's counterpart; it switches the tbSMon minute boxes along with the hour boxes and
        /// both AM/PM combos.
        /// </summary>
        private void checkMonClosed_Checked(object sender, RoutedEventArgs e)
        {
            this.tbMonCloseHrs.IsEnabled = false;
            this.tbSMonCloseMins.IsEnabled = false;
            this.tbMonOpenHrs.IsEnabled = false;
            this.tbSMonOpenMins.IsEnabled = false;
            this.comboOpenMon.IsEnabled = false;
            this.comboCloseMon.IsEnabled = false;
        }

        /// <summary>
        /// LoadHours sets every Closed box to false before refilling. That raises Unchecked for any
        /// box that was checked, which re-enables that day's inputs here.
        /// </summary>
        private void checkMonClosed_Unchecked(object sender, RoutedEventArgs e)
        {
            this.tbMonCloseHrs.IsEnabled = true;
            this.tbSMonCloseMins.IsEnabled = true;
            this.tbMonOpenHrs.IsEnabled = true;
            this.tbSMonOpenMins.IsEnabled = true;
            this.comboOpenMon.IsEnabled = true;
            this.comboCloseMon.IsEnabled = true;
        }

        /// <summary>
        /// Saturday version; these six inputs are exactly the ones Save reads for Saturday's open
        /// branch.
        /// </summary>
        private void checkSatClosed_Checked(object sender, RoutedEventArgs e)
        {
            this.tbSatCloseHrs.IsEnabled = false;
            this.tbSatCloseMins.IsEnabled = false;
            this.tbSatOpenHrs.IsEnabled = false;
            this.tbSatOpenMins.IsEnabled = false;
            this.comboOpenSat.IsEnabled = false;
            this.comboCloseSat.IsEnabled = false;
        }

        /// <summary>
        /// Re-enabling does not check the values. An empty box is saved as it is, leaving only ":"
        /// and the space in the time string.
        /// </summary>
        private void checkSatClosed_Unchecked(object sender, RoutedEventArgs e)
        {
            this.tbSatCloseHrs.IsEnabled = true;
            this.tbSatCloseMins.IsEnabled = true;
            this.tbSatOpenHrs.IsEnabled = true;
            this.tbSatOpenMins.IsEnabled = true;
            this.comboOpenSat.IsEnabled = true;
            this.comboCloseSat.IsEnabled = true;
        }

        /// <summary>
        /// Sunday version; the Sunday blocks in Save and LoadHours read and write these same six
        /// controls.
        /// </summary>
        private void checkSunClosed_Checked(object sender, RoutedEventArgs e)
        {
            this.tbSunCloseHrs.IsEnabled = false;
            this.tbSunCloseMins.IsEnabled = false;
            this.tbSunOpenHrs.IsEnabled = false;
            this.tbSunOpenMins.IsEnabled = false;
            this.comboOpenSun.IsEnabled = false;
            this.comboCloseSun.IsEnabled = false;
        }

        private void checkSunClosed_Unchecked(object sender, RoutedEventArgs e)
        {
            this.tbSunCloseHrs.IsEnabled = true;
            this.tbSunCloseMins.IsEnabled = true;
            this.tbSunOpenHrs.IsEnabled = true;
            this.tbSunOpenMins.IsEnabled = true;
            this.comboOpenSun.IsEnabled = true;
            this.comboCloseSun.IsEnabled = true;
        }

        /// <summary>
        /// Thursday version; disabling only blocks editing, and Save still decides Thursday from
        /// checkThuClosed alone.
        /// </summary>
        private void checkThuClosed_Checked(object sender, RoutedEventArgs e)
        {
            this.tbThuCloseHrs.IsEnabled = false;
            this.tbThuCloseMins.IsEnabled = false;
            this.tbThuOpenHrs.IsEnabled = false;
            this.tbThuOpenMins.IsEnabled = false;
            this.comboOpenThu.IsEnabled = false;
            this.comboCloseThu.IsEnabled = false;
        }

        private void checkThuClosed_Unchecked(object sender, RoutedEventArgs e)
        {
            this.tbThuCloseHrs.IsEnabled = true;
            this.tbThuCloseMins.IsEnabled = true;
            this.tbThuOpenHrs.IsEnabled = true;
            this.tbThuOpenMins.IsEnabled = true;
            this.comboOpenThu.IsEnabled = true;
            this.comboCloseThu.IsEnabled = true;
        }

        /// <summary>
        /// The Tuesday list uses tbTueClosenHrs for the closing hour, matching Save and LoadHours.
        /// </summary>
        private void checkTueClosed_Checked(object sender, RoutedEventArgs e)
        {
            this.tbTueClosenHrs.IsEnabled = false;
            this.tbTueCloseMins.IsEnabled = false;
            this.tbTueOpenHrs.IsEnabled = false;
            this.tbTueOpenMins.IsEnabled = false;
            this.comboOpenTue.IsEnabled = false;
            this.comboCloseTue.IsEnabled = false;
        }

        private void checkTueClosed_Unchecked(object sender, RoutedEventArgs e)
        {
            this.tbTueClosenHrs.IsEnabled = true;
            this.tbTueCloseMins.IsEnabled = true;
            this.tbTueOpenHrs.IsEnabled = true;
            this.tbTueOpenMins.IsEnabled = true;
            this.comboOpenTue.IsEnabled = true;
            this.comboCloseTue.IsEnabled = true;
        }

        /// <summary>
        /// Wednesday version, switching the four Wednesday text boxes and both Wednesday combos.
        /// </summary>
        private void checkWedClosed_Checked(object sender, RoutedEventArgs e)
        {
            this.tbWedCloseHrs.IsEnabled = false;
            this.tbWedCloseMins.IsEnabled = false;
            this.tbWedOpenHrs.IsEnabled = false;
            this.tbWedOpenMins.IsEnabled = false;
            this.comboOpenWed.IsEnabled = false;
            this.comboCloseWed.IsEnabled = false;
        }

        private void checkWedClosed_Unchecked(object sender, RoutedEventArgs e)
        {
            this.tbWedCloseHrs.IsEnabled = true;
            this.tbWedCloseMins.IsEnabled = true;
            this.tbWedOpenHrs.IsEnabled = true;
            this.tbWedOpenMins.IsEnabled = true;
            this.comboOpenWed.IsEnabled = true;
            this.comboCloseWed.IsEnabled = true;
        }

        /// <summary>
        /// Empties all 28 time text boxes, four per day, and nothing else. The AM/PM combos and
        /// Closed checkboxes keep their state, so a combo still shows the previous category's AM or
        /// PM when the new category has no row for that day.
        /// </summary>
        private void ClearValues()
        {
            this.tbFriCloseHrs.Text = String.Empty;
            this.tbFriCloseMins.Text = String.Empty;
            this.tbFriOpenHrs.Text = String.Empty;
            this.tbFriOpenMins.Text = String.Empty;
            this.tbMonCloseHrs.Text = String.Empty;
            this.tbSMonCloseMins.Text = String.Empty;
            this.tbSMonOpenMins.Text = String.Empty;
            this.tbMonOpenHrs.Text = String.Empty;
            this.tbSatCloseHrs.Text = String.Empty;
            this.tbSatCloseMins.Text = String.Empty;
            this.tbSatOpenHrs.Text = String.Empty;
            this.tbSatOpenMins.Text = String.Empty;
            this.tbSunCloseHrs.Text = String.Empty;
            this.tbSunCloseMins.Text = String.Empty;
            this.tbSunOpenHrs.Text = String.Empty;
            this.tbSunOpenMins.Text = String.Empty;
            this.tbThuCloseHrs.Text = String.Empty;
            this.tbThuCloseMins.Text = String.Empty;
            this.tbThuOpenHrs.Text = String.Empty;
            this.tbThuOpenMins.Text = String.Empty;
            this.tbTueCloseMins.Text = String.Empty;
            this.tbTueClosenHrs.Text = String.Empty;
            this.tbTueOpenHrs.Text = String.Empty;
            this.tbTueOpenMins.Text = String.Empty;
            this.tbWedCloseHrs.Text = String.Empty;
            this.tbWedCloseMins.Text = String.Empty;
            this.tbWedOpenHrs.Text = String.Empty;
            this.tbWedOpenMins.Text = String.Empty;
        }

        /// <summary>
        /// Runs on category changes. The null checks skip calls where comboCategory is not yet
        /// assigned or nothing is selected, so LoadHours only runs with a category chosen.
        /// </summary>
        private void ComboCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.comboCategory != null && this.comboCategory.SelectedValue != null)
            {
                LoadHours((string)comboCategory.SelectedValue);
            }
        }

        /// <summary>
        /// Fills the inputs from Location.Hours for the category currently shown, reading
        /// comboCategory directly when matching rows. Each matching row's StartTime and EndTime are
        /// split into hour and minute boxes and an AM/PM combo value, and a "Closed" StartTime
        /// checks the day's Closed box instead.
        /// </summary>
        private void LoadHours(string selectedValue)
        {
            // With no Location, or a null or empty Hours array, nothing is cleared or reset, so
            // the inputs keep what they showed before.
            if ((this.Location != null) && (this.Location.Hours != null) && (this.Location.Hours.Length != 0) )
            {
                // Clearing first keeps values from the previous category out of days that the new
                // category has no row for. The Closed checkboxes are reset here as well.
                ClearValues();
                checkSunClosed.IsChecked = false;
                checkMonClosed.IsChecked = false;
                checkTueClosed.IsChecked = false;
                checkWedClosed.IsChecked = false;
                checkThuClosed.IsChecked = false;
                checkFriClosed.IsChecked = false;
                checkSatClosed.IsChecked = false;
                // Rows are read in array order, and a later row for the same day and category
                // overwrites what an earlier one put in the boxes.
                foreach (ESTServices._Hours hour in Location.Hours)
                {
                    // Null entries are skipped. Category must equal the selected name exactly and
                    // case-sensitively, so a row stored as "office" matches neither choice and is
                    // never shown.
                    if ((hour != null) && ((hour.Category == (string)comboCategory.SelectedValue)))
                    {
                        // Days are found by exact Description text; a day with no matching row
                        // keeps cleared boxes and an unchecked Closed box.
                        if (hour.Description == "Sunday")
                        {
                            // A null StartTime passes the "Closed" test and then throws in Split.
                            if (hour.StartTime != "Closed")
                            {
                                // "9:30 AM".Split(':') gives "9" and "30 AM". The first part is
                                // the hours, and "30 AM" split on the space gives the minutes
                                // "30". The AM/PM part after the space is put into the combo.
                                // A StartTime without ':' throws at index
                                // [1].
                                tbSunOpenHrs.Text = hour.StartTime.Split(':')[0].Replace(':', ' ').Trim();
                                tbSunOpenMins.Text = hour.StartTime.Split(':')[1].Split(' ')[0].Replace(':', ' ').Trim();
                                comboOpenSun.SelectedValue = hour.StartTime.Split(' ').Last();
                            }
                            else
                            {
                                checkSunClosed.IsChecked = true;
                            }

                            // The closing time is also chosen by StartTime, not EndTime. Save
                            // writes "Closed" into both fields together, so for its rows one test
                            // covers both, and setting the same box to true a second time raises
                            // no new event.
                            if (hour.StartTime != "Closed")
                            {
                                // For "5:00 PM", Split(':')[0] gives "5", and Split(':')[1] is "00
                                // PM", whose part before the space is "00". An EndTime without ':'
                                // throws on index [1], and a null EndTime throws too.
                                tbSunCloseHrs.Text = hour.EndTime.Split(':')[0].Replace(':', ' ').Trim();
                                tbSunCloseMins.Text = hour.EndTime.Split(':')[1].Split(' ')[0].Replace(':', ' ').Trim();
                                comboCloseSun.SelectedValue = hour.EndTime.Split(' ').Last();
                            }
                            else
                            {
                                checkSunClosed.IsChecked = true;
                            }
                            
                        }

                        if (hour.Description == "Monday")
                        {
                            if (hour.StartTime != "Closed")
                            {
                                // Monday fills tbSMonOpenMins, the same minute box Save reads for
                                // Monday's StartTime.
                                tbMonOpenHrs.Text = hour.StartTime.Split(':')[0].Replace(':', ' ').Trim();
                                tbSMonOpenMins.Text = hour.StartTime.Split(':')[1].Split(' ')[0].Replace(':', ' ').Trim();
                                comboOpenMon.SelectedValue = hour.StartTime.Split(' ').Last();
                            }
                            else
                            {
                                // Monday's box was set to false just before the loop, so only a
                                // "Closed" row makes Monday show as closed.
                                checkMonClosed.IsChecked = true;
                            }

                            if (hour.StartTime != "Closed")
                            {
                                tbMonCloseHrs.Text = hour.EndTime.Split(':')[0].Replace(':', ' ').Trim();
                                tbSMonCloseMins.Text = hour.EndTime.Split(':')[1].Split(' ')[0].Replace(':', ' ').Trim();
                                comboCloseMon.SelectedValue = hour.EndTime.Split(' ').Last();
                            }
                            else
                            {
                                checkMonClosed.IsChecked = true;
                            }
                            
                        }

                        if (hour.Description == "Tuesday")
                        {
                            if (hour.StartTime != "Closed")
                            {
                                tbTueOpenHrs.Text = hour.StartTime.Split(':')[0].Replace(':', ' ').Trim();
                                tbTueOpenMins.Text = hour.StartTime.Split(':')[1].Split(' ')[0].Replace(':', ' ').Trim();
                                comboOpenTue.SelectedValue = hour.StartTime.Split(' ').Last();
                            }
                            else
                            {
                                checkTueClosed.IsChecked = true;
                            }

                            if (hour.StartTime != "Closed")
                            {
                                // Tuesday's closing hour goes into tbTueClosenHrs, the spelling
                                // Save reads back.
                                tbTueClosenHrs.Text = hour.EndTime.Split(':')[0].Replace(':', ' ').Trim();
                                tbTueCloseMins.Text = hour.EndTime.Split(':')[1].Split(' ')[0].Replace(':', ' ').Trim();
                                comboCloseTue.SelectedValue = hour.EndTime.Split(' ').Last();
                            }
                            else
                            {
                                checkTueClosed.IsChecked = true;
                            }
                           
                        }

                        if (hour.Description == "Wednesday")
                        {
                            if (hour.StartTime != "Closed")
                            {
                                // Wednesday uses the same three-way split of StartTime as Sunday
                                // above.
                                tbWedOpenHrs.Text = hour.StartTime.Split(':')[0].Replace(':', ' ').Trim();
                                tbWedOpenMins.Text = hour.StartTime.Split(':')[1].Split(' ')[0].Replace(':', ' ').Trim();
                                comboOpenWed.SelectedValue = hour.StartTime.Split(' ').Last();
                            }
                            else
                            {
                                checkWedClosed.IsChecked = true;
                            }

                            if (hour.StartTime != "Closed")
                            {
                                tbWedCloseHrs.Text = hour.EndTime.Split(':')[0].Replace(':', ' ').Trim();
                                tbWedCloseMins.Text = hour.EndTime.Split(':')[1].Split(' ')[0].Replace(':', ' ').Trim();
                                comboCloseWed.SelectedValue = hour.EndTime.Split(' ').Last();
                            }
                            else
                            {
                                checkWedClosed.IsChecked = true;
                            }
                           
                        }

                        if (hour.Description == "Thursday")
                        {
                            if (hour.StartTime != "Closed")
                            {
                                tbThuOpenHrs.Text = hour.StartTime.Split(':')[0].Replace(':', ' ').Trim();
                                tbThuOpenMins.Text = hour.StartTime.Split(':')[1].Split(' ')[0].Replace(':', ' ').Trim();
                                comboOpenThu.SelectedValue = hour.StartTime.Split(' ').Last();
                            }
                            else
                            {
                                checkThuClosed.IsChecked = true;
                            }

                            if (hour.StartTime != "Closed")
                            {
                                tbThuCloseHrs.Text = hour.EndTime.Split(':')[0].Replace(':', ' ').Trim();
                                tbThuCloseMins.Text = hour.EndTime.Split(':')[1].Split(' ')[0].Replace(':', ' ').Trim();
                                // For EndTime "12:15 PM", the hour box gets "12", the minute box
                                // "15", and comboCloseThu is given "PM".
                                comboCloseThu.SelectedValue = hour.EndTime.Split(' ').Last();
                            }
                            else
                            {
                                checkThuClosed.IsChecked = true;
                            }
                            
                        }

                        if (hour.Description == "Friday")
                        {
                            if (hour.StartTime != "Closed")
                            {
                                // Friday follows the same pattern; the boxes filled here are the
                                // ones checkFriClosed_Unchecked re-enables.
                                tbFriOpenHrs.Text = hour.StartTime.Split(':')[0].Replace(':', ' ').Trim();
                                tbFriOpenMins.Text = hour.StartTime.Split(':')[1].Split(' ')[0].Replace(':', ' ').Trim();
                                comboOpenFri.SelectedValue = hour.StartTime.Split(' ').Last();
                            }
                            else
                            {
                                checkFriClosed.IsChecked = true;
                            }

                            if (hour.StartTime != "Closed")
                            {
                                tbFriCloseHrs.Text = hour.EndTime.Split(':')[0].Replace(':', ' ').Trim();
                                tbFriCloseMins.Text = hour.EndTime.Split(':')[1].Split(' ')[0].Replace(':', ' ').Trim();
                                comboCloseFri.SelectedValue = hour.EndTime.Split(' ').Last();
                            }
                            else
                            {
                                checkFriClosed.IsChecked = true;
                            }
                            
                        }

                        if (hour.Description == "Saturday")
                        {
                            if (hour.StartTime != "Closed")
                            {
                                // Saturday is the last day tested; after the loop, any day with no
                                // matching row still shows the cleared boxes.
                                tbSatOpenHrs.Text = hour.StartTime.Split(':')[0].Replace(':', ' ').Trim();
                                tbSatOpenMins.Text = hour.StartTime.Split(':')[1].Split(' ')[0].Replace(':', ' ').Trim();
                                comboOpenSat.SelectedValue = hour.StartTime.Split(' ').Last();
                            }
                            else
                            {
                                checkSatClosed.IsChecked = true;
                            }

                            if (hour.StartTime != "Closed")
                            {
                                tbSatCloseHrs.Text = hour.EndTime.Split(':')[0].Replace(':', ' ').Trim();
                                tbSatCloseMins.Text = hour.EndTime.Split(':')[1].Split(' ')[0].Replace(':', ' ').Trim();
                                comboCloseSat.SelectedValue = hour.EndTime.Split(' ').Last();
                            }
                            else
                            {
                                checkSatClosed.IsChecked = true;
                            }
                            
                        }
                    }
                }
            }
           
        }

        /// <summary>
        /// Loads the inputs for the category chosen in the constructor, "Office" unless changed
        /// since. Unlike the constructor's selection change, this runs after the code that opened
        /// the window could assign Location.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LoadHours((string)comboCategory.SelectedValue);
        }
    }
}
