using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("SABS2")]
[assembly: AssemblyDescription("Absenzenverwaltung")]
[assembly: AssemblyProduct("SABS2")]
[assembly: ComVisible(false)]
// The second part is the year of the version; Program.Main compares it with the update licence.
[assembly: AssemblyVersion("2.2019.11.0")]
[assembly: AssemblyFileVersion("2.2019.11.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("SABS2.Tests")]
