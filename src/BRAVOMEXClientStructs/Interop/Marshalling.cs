// Calls into the game pass their arguments as they lie in memory (a bool as one byte), with no
// marshalling, so that virtual-table slots and game functions take the structs' own types.
[assembly: System.Runtime.CompilerServices.DisableRuntimeMarshalling]
