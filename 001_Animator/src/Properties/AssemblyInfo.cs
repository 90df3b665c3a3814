using System.Runtime.CompilerServices;

// The tests drive the program's internal licensing and window classes as the program joins them.
[assembly: InternalsVisibleTo("Animator.Tests")]
