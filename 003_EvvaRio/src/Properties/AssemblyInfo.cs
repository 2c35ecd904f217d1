using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("EvvaRio")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyProduct("EvvaRio")]
[assembly: ComVisible(false)]
// Kept equal to Global.VERSION.
[assembly: AssemblyVersion("0.9.16.0")]
[assembly: AssemblyFileVersion("0.9.16.0")]
