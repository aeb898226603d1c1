namespace BRAVOMEXClientStructs.BRAVOMEX.Client.LayoutEngine.Housing;

/// <summary>
/// The housing layout's listener that <c>HousingObject</c> inherits; no caller reads into it.
/// </summary>
public struct HousingEventListener { }
