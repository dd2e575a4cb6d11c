/*
 * Checks that GenericGate.GateByType gives the behaviour chosen by GateSystem. The DoorKing gate
 * writes each command as a file in the given folder. The Simulation gate records commands in
 * memory, tagged with its location. With None, nothing is sent.
 */
using System;
using System.IO;
using Velsatro.Interact.Gates;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Xunit;

namespace StorageCommander.Tests
{
    public class GateTests
    {
        [Fact]
        public void AFileGateGetsEachCommandAsAFileInItsFolder()
        {
            // A fresh, not-yet-existing folder, so the single file found afterwards can only come
            // from this command; the gate creates the folder.
            string folder = Path.Combine(Path.GetTempPath(), "gate-" + Guid.NewGuid().ToString("N"));
            string command = "Add,ContractId=" + Guid.NewGuid();
            try
            {
                GenericGate gate = GenericGate.GateByType(folder, GateSystem.DoorKing);
                Assert.True(gate.SendCommand(command));
                string[] files = Directory.GetFiles(folder);
                Assert.Single(files);
                Assert.Equal(command, File.ReadAllText(files[0]));
            }
            finally
            {
                // Recursive delete in finally removes the folder and its command file even when an
                // assertion fails.
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ASimulationGateRecordsCommandsAndResetsForItsFacility()
        {
            Guid locationId = Guid.NewGuid();
            // The path is empty because the simulation gate keeps commands in its Commands list
            // and not on disk.
            GenericGate gate = GenericGate.GateByType("", GateSystem.Simulation, locationId);

            Assert.True(gate.SendCommand("Delete,ContractId=c1"));
            Assert.True(gate.ResetAll(new[] { new _GateInfo { UnitName = "A101", DenyAccess = true } }));

            // The gate appends ",LocationId=" and its location to each command before recording
            // it.
            Assert.Equal("Delete,ContractId=c1,LocationId=" + locationId, gate.Commands[0]);
            // ResetAll records one entry: a header line, then one line per _GateInfo holding
            // "Name=Value," pairs, with booleans written as "True".
            string[] reset = gate.Commands[1].Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal("ResetAll,LocationId=" + locationId, reset[0]);
            Assert.Contains("UnitName=A101,", reset[1]);
            Assert.Contains("DenyAccess=True,", reset[1]);
        }

        [Fact]
        public void WithNoGateSystemNothingIsSent()
        {
            Assert.False(GenericGate.GateByType("", GateSystem.None).SendCommand("Add,ContractId=c1"));
        }
    }
}
