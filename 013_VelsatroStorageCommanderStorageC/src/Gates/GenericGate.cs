using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.Interact.Gates
{
    /// <summary>
    /// The gate controller the program sends access changes to. A command is the service's gate
    /// command text, for example "Add,ContractId={id}" or "Update,ContractId={id},PreviousCode={code}".
    /// A Simulation gate keeps what it is sent in Commands; None takes nothing; every other gate
    /// system takes each command as a file in FileFolder, which the gate system's own software
    /// picks up.
    /// </summary>
    public class GenericGate
    {
        public GateSystem Gate { get; private set; }

        public string FileFolder { get; private set; }

        /// <summary>
        /// The facility the gate serves, added to every command as LocationId when set; an
        /// OpenGate gate is rebuilt with it when the facility changes.
        /// </summary>
        public Guid LocationId { get; private set; }

        /// <summary>
        /// What a Simulation gate was sent, oldest first.
        /// </summary>
        public List<string> Commands { get; } = new List<string>();

        public static GenericGate GateByType(string fileFolder, GateSystem gate)
        {
            return GateByType(fileFolder, gate, Guid.Empty);
        }

        public static GenericGate GateByType(string fileFolder, GateSystem gate, Guid locationId)
        {
            return new GenericGate { Gate = gate, FileFolder = fileFolder, LocationId = locationId };
        }

        /// <summary>
        /// Sends one command. False when there is no gate system to send it to.
        /// </summary>
        public bool SendCommand(string command)
        {
            return Send(command, new string[0]);
        }

        /// <summary>
        /// Replaces everything the gate holds with the given units: a ResetAll command followed by
        /// one line per unit.
        /// </summary>
        public bool ResetAll(_GateInfo[] gateInfoList)
        {
            List<string> lines = new List<string>();
            foreach (_GateInfo info in gateInfoList)
            {
                lines.Add(string.Format(CultureInfo.InvariantCulture, "UnitId={0},UnitName={1},Status={2},DenyAccess={3},GateLocale={4},GateType={5},Size={6},Rate={7},SquareFeet={8}",
                    info.UnitId, info.UnitName, info.Status, info.DenyAccess, info.GateLocale, info.GateType, info.Size, info.Rate, info.SquareFeet));
            }
            return Send(GateAction.ResetAll.ToString(), lines);
        }

        private bool Send(string command, IEnumerable<string> lines)
        {
            if (LocationId != Guid.Empty)
            {
                command += ",LocationId=" + LocationId.ToString();
            }
            StringBuilder text = new StringBuilder(command);
            foreach (string line in lines)
            {
                text.AppendLine().Append(line);
            }

            switch (Gate)
            {
                case GateSystem.None:
                    return false;
                case GateSystem.Simulation:
                    Commands.Add(text.ToString());
                    return true;
                default:
                    // Named by time so the gate software reads the files in the order they were sent.
                    Directory.CreateDirectory(FileFolder);
                    File.WriteAllText(Path.Combine(FileFolder, DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + "_" + Guid.NewGuid().ToString("N") + ".cmd"), text.ToString());
                    return true;
            }
        }
    }
}
