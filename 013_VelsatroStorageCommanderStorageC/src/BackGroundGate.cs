/*
 * Plain data holder with no logic: one command string and three Guid identifiers, all as public
 * fields.
 */
using System;
using System.ServiceModel;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class BackGroundGate
    {
        public string BackgroundGateCommand;
        public Guid BackgroupGateContractId;
        public Guid BackgroundGateLocationId;
        public Guid BackgroundGateCommandId;
    }
}
