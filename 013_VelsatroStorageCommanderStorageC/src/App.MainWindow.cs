using System;
using System.Linq;
using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// The App members that work on the main window.
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// Whether the facility open in the main window is in the USA or Canada; true when no
        /// facility is open or its addresses name no country.
        /// </summary>
        public static bool IsFacilityInUSOrCanada()
        {
            try
            {
                MainWindow main = Application.Current.MainWindow as MainWindow;
                ESTServices._Location currentFacility = main == null ? null : main.CurrentFacility;
                if (currentFacility != null && currentFacility.LocationInfo != null && currentFacility.LocationInfo.Addresses != null)
                {
                    ESTServices._Address address = currentFacility.LocationInfo.Addresses.FirstOrDefault(a => !String.IsNullOrWhiteSpace(a.Country));
                    if (address != null)
                    {
                        switch (address.Country.Trim().ToLower())
                        {
                            case "us":
                            case "ca":
                            case "usa":
                            case "can":
                            case "u.s.a.":
                            case "canada":
                            case "united states":
                                return true;
                            default:
                                return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogError(ex);
                return true;
            }
        }

        /// <summary>
        /// Reloads the main window's units and contract list after the given contracts changed.
        /// </summary>
        public static void RefreshUnitList(Guid[] contractIds)
        {
            try
            {
                MainWindow main = Application.Current.MainWindow as MainWindow;
                if (main != null && contractIds != null && contractIds.Length > 0)
                {
                    main.LoadFacilityUnits(true, null);
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Fetches the gate commands waiting on the server and runs them (end of day, pending
        /// charges).
        /// </summary>
        public static void ProcessPendingGateCommands()
        {
            try
            {
                MainWindow main = Application.Current.MainWindow as MainWindow;
                if (main != null)
                {
                    main.ProcessAnyPendingGateCommands(false);
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }
    }
}
