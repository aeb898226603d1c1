// A namespace that FieldMarkerModule.cs and FlagStatusModule.cs import and that holds nothing
// they use.
namespace BRAVOMEXClientStructs.BRAVOMEX.Common.Math { }
