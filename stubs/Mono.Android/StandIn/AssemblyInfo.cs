// Stand-in assembly settings: the device (stubs/AndroidHost) reads the stand-in's view state.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("AndroidHost")]
