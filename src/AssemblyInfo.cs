using System.Reflection;

[assembly: AssemblyVersion("1.21.0.2")]
