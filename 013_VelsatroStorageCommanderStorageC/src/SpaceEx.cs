/*
 * Bundles a _Space with a _ContractListItem so the two travel as one object.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class SpaceEx
    {
        #region Public Properties

        public SpaceEx(_Space s, _ContractListItem ci)
        {
            space = s;
            contractListItem = ci;
        }

        /// <summary>
        /// Public setters let either half be swapped after construction.
        /// </summary>
        public _ContractListItem contractListItem { get; set; }
        public _Space space { get; set; }

        #endregion
    }
}
