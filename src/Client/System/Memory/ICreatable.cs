namespace BRAVOMEXClientStructs.BRAVOMEX.Client.System.Memory;

/// <summary>
/// Marks a struct the game creates in its own memory with a constructor of its own. Its implementers
/// share no member a caller calls.
/// </summary>
public interface ICreatable;
