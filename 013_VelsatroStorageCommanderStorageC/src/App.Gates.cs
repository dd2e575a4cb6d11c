using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using Velsatro.Interact.Gates;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// The gate system: the gate configured for this computer (GateSystem and GateFolder app
    /// settings) and the queue of gate commands the background worker sends to it.
    /// </summary>
    public partial class App
    {
        public static GenericGate Gate = CreateConfiguredGate();

        public static List<BackGroundGate> _backgroundGateObjects = new List<BackGroundGate>();

        public static BackgroundWorker _workerGate = CreateGateWorker();

        private static GenericGate CreateConfiguredGate()
        {
            ESTServices.GateSystem system;
            if (!Enum.TryParse(System.Configuration.ConfigurationManager.AppSettings["GateSystem"], out system))
            {
                system = ESTServices.GateSystem.None;
            }
            return GenericGate.GateByType(System.Configuration.ConfigurationManager.AppSettings["GateFolder"] ?? String.Empty, system);
        }

        private static BackgroundWorker CreateGateWorker()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += _workerGate_DoWork;
            return worker;
        }

        /// <summary>
        /// Sends each queued command to the gate and marks it complete on the server when the
        /// gate took it; a command the gate refused stays incomplete there and comes back.
        /// </summary>
        private static void _workerGate_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                BackGroundGate bgg;
                lock (_backgroundGateObjects)
                {
                    if (_backgroundGateObjects.Count == 0)
                    {
                        return;
                    }
                    bgg = _backgroundGateObjects[0];
                    _backgroundGateObjects.RemoveAt(0);
                }
                try
                {
                    if (ProcessGateCommand(bgg.BackgroundGateLocationId, bgg.BackgroupGateContractId, bgg.BackgroundGateCommand))
                    {
                        estClient.CompleteCommands(new Guid[] { bgg.BackgroundGateCommandId }, RegistrationAuthorization);
                    }
                }
                catch (Exception ex)
                {
                    Log(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Sends a contract's gate command ("Update,ContractId=...,PreviousCode=...") to this
        /// computer's gate. False when there is no gate or it did not take the command.
        /// </summary>
        public static bool ProcessGateCommand(Guid locationId, Guid contractId, string command)
        {
            try
            {
                if (Gate == null)
                {
                    return false;
                }
                return Gate.SendCommand(command);
            }
            catch (Exception ex)
            {
                LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Sends the command to the unit's own gate system when it differs from this computer's.
        /// </summary>
        public static bool SendGateCommandToSecondaryGate(ESTServices._GateInfo gateInfo, string command, Guid locationId)
        {
            try
            {
                GenericGate secondary = GenericGate.GateByType(Gate == null ? String.Empty : Gate.FileFolder, gateInfo.GateType, locationId);
                return secondary.SendCommand(command);
            }
            catch (Exception ex)
            {
                LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Replaces everything the gate holds for the location with the given units. False when
        /// there is no gate or it did not take the reset.
        /// </summary>
        public static bool ResetGateInfo(Guid locationId, ESTServices._GateInfo[] gateInfo)
        {
            try
            {
                return Gate != null && Gate.ResetAll(gateInfo);
            }
            catch (Exception ex)
            {
                LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// The configured gate system's name; empty when there is none.
        /// </summary>
        public static string GetGateName()
        {
            return Gate == null || Gate.Gate == ESTServices.GateSystem.None ? String.Empty : Gate.Gate.ToString();
        }

        public static string GetGatePath()
        {
            return Gate == null ? String.Empty : Gate.FileFolder;
        }
    }
}
