// Stand-in for the game: its functions take their arguments as the library passes them, unmarshalled.
[assembly: System.Runtime.CompilerServices.DisableRuntimeMarshalling]
