// Stand-in test access: the simulated camera's test hooks (SimLibrary.Unplug, ...) are internal; the test assembly may call them.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("BRARERIX.Imaging.Tests")]
