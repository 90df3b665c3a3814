using System.Reflection;
using System.Runtime.CompilerServices;

// The about dialog reads the title, copyright and version of this assembly.
[assembly: AssemblyTitle("Animator")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyVersion("1.0.0.0")]

// The tests drive the program's internal licensing and window classes as the program joins them.
[assembly: InternalsVisibleTo("Animator.Tests")]
