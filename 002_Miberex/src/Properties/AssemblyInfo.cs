using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Miberex")]
[assembly: AssemblyProduct("Miberex")]
[assembly: ComVisible(false)]

// Main shows this version and the update check compares it with the server's version file.
[assembly: AssemblyVersion("2.1.0.0")]
[assembly: AssemblyFileVersion("2.1.0.0")]
