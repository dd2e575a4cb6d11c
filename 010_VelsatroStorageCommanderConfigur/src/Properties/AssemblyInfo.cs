using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Configuration Manager")]
[assembly: AssemblyDescription("Storage Commander set-up program")]
[assembly: AssemblyCompany("Velsatro")]
[assembly: AssemblyProduct("Storage Commander Configuration Manager")]
[assembly: ComVisible(false)]

// Every part stays within 0-99: App.ValidateRegistration writes them two digits each into the
// registration code (CurrentCode) the registration service reads.
[assembly: AssemblyVersion("5.0.0.0")]
[assembly: AssemblyFileVersion("5.0.0.0")]
