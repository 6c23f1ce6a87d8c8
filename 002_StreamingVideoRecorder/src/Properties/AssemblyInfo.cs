using System.Reflection;

[assembly: AssemblyTitle("Streaming Video Recorder")]
[assembly: AssemblyCompany("Zenvitor")]
[assembly: AssemblyProduct("Streaming Video Recorder")]
[assembly: AssemblyCopyright("Copyright © Zenvitor")]
[assembly: AssemblyVersion("6.4.1.0")]
[assembly: AssemblyFileVersion("6.4.1.0")]
