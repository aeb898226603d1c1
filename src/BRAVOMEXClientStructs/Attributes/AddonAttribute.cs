namespace BRAVOMEXClientStructs.Attributes;

/// <summary>
/// Names the game windows (addons) that this struct overlays.
/// </summary>
[AttributeUsage(AttributeTargets.Struct)]
public sealed class AddonAttribute(params string[] addonIdentifiers) : Attribute
{
    public string[] AddonIdentifiers { get; } = addonIdentifiers;
}
