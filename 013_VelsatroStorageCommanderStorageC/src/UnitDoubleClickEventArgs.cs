/*
 * Routed-event arguments that carry one _Space, fixed at construction and exposed through a getter
 * only.
 */
using System.Windows;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class UnitDoubleClickEventArgs : RoutedEventArgs
    {
        #region Public Members

        /// <summary>
        /// Readonly: handlers see the same space for the object's whole life.
        /// </summary>
        private readonly _Space _space;

        public _Space Space
        {
            get { return _space; }
        }

        #endregion

        #region Public Functions

        public UnitDoubleClickEventArgs(_Space space)
        {
            _space = space;
        }

        #endregion

    }
}
