/*
 * Holds a _Location and a processor object together in two get/set properties, with no logic of
 * its own.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class ObjectFAPS
    {
        public _Location location { get; set; }

        public Velsatro.Financial.Processing.FirstAmerican processor { get; set; }
    }
}
