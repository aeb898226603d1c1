using System.Reflection;

namespace BRAVOMEXClientStructs.Interop;

/// <summary>
/// Joins the library's addresses to the resolver.
/// </summary>
public static class Resolution
{
    /// <summary>
    /// Registers every <see cref="Address"/> held by a nested <c>Addresses</c> class of the library,
    /// so that <see cref="Resolver.Resolve"/> fills them all.
    /// </summary>
    public static void RegisterAll(Resolver resolver)
    {
        foreach (var type in typeof(Resolution).Assembly.GetTypes())
        {
            if (type.Name != "Addresses" || !type.IsNested)
                continue;
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                if (field.FieldType == typeof(Address))
                    resolver.RegisterAddress((Address)field.GetValue(null)!);
        }
    }
}
