using System.Reflection;

// The about dialog reads the title, copyright and version of this assembly.
[assembly: AssemblyTitle("Animator")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyVersion("1.0.0.0")]
