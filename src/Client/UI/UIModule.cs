/*
 * Gives a pointer to the game's single UIModule and wraps the getters in its virtual table.
 * Instance reads the address the resolver stored in Addresses.Instance, so Resolution.RegisterAll,
 * Resolver.Setup and Resolver.Resolve must run before it. Each getter then calls one slot of
 * UIModuleVirtualTable at a fixed offset and passes the module's own address. RegisterAll finds
 * Addresses by reflection because it is a nested class named Addresses with a static Address
 * field.
 */
using BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

/// <summary>
/// The game's UI module, which hands out the UI modules of <c>Client.UI.Misc</c>. The game keeps
/// one in its image; its getters are the game's own, reached through its virtual table.
/// </summary>
[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0x8)]
public unsafe partial struct UIModule
{
    /// <summary>
    /// The game writes this pointer, and each getter loads its function from it.
    /// </summary>
    [FieldOffset(0x0)] public UIModuleVirtualTable* VirtualTable;

    /// <summary>
    /// The resolver matches the pattern, reads the signed 32-bit value at match+3, and moves to
    /// match + 3 + 4 + that value. Instance gets the location that the value points to, counted
    /// from the end of those four bytes.
    /// </summary>
    [StaticAddress("48 8D 0D ?? ?? ?? ?? 48 8B 01 FF 50", 3)]
    public static partial UIModule* Instance();
    /// <summary>
    /// Before Resolve, or when the pattern was not found, Value is 0 and this returns a null
    /// pointer, so check it before dereferencing.
    /// </summary>
    public static partial UIModule* Instance() => (UIModule*)Addresses.Instance.Value;

    /// <summary>
    /// Unsafe.AsPointer(ref this) hands the game this struct's own address, so call the getters
    /// through the pointer Instance returns. Called on a local copy, the game would get the copy's
    /// address instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ExtraCommandHelper* GetExtraCommandHelper() => VirtualTable->GetExtraCommandHelper((UIModule*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public FieldMarkerModule* GetFieldMarkerModule() => VirtualTable->GetFieldMarkerModule((UIModule*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public FishingModule* GetFishingModule() => VirtualTable->GetFishingModule((UIModule*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public FlagStatusModule* GetFlagStatusModule() => VirtualTable->GetFlagStatusModule((UIModule*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public GroupPoseModule* GetGroupPoseModule() => VirtualTable->GetGroupPoseModule((UIModule*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public GroupPoseStampModule* GetGroupPoseStampModule() => VirtualTable->GetGroupPoseStampModule((UIModule*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public RecipeFavoriteModule* GetRecipeFavoriteModule() => VirtualTable->GetRecipeFavoriteModule((UIModule*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public RecommendEquipModule* GetRecommendEquipModule() => VirtualTable->GetRecommendEquipModule((UIModule*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public RetainerCommentModule* GetRetainerCommentModule() => VirtualTable->GetRetainerCommentModule((UIModule*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public RetainerTaskDataModule* GetRetainerTaskDataModule() => VirtualTable->GetRetainerTaskDataModule((UIModule*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public TermFilterModule* GetTermFilterModule() => VirtualTable->GetTermFilterModule((UIModule*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public UiSavePackModule* GetUiSavePackModule() => VirtualTable->GetUiSavePackModule((UIModule*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public VVDActionModule* GetVVDActionModule() => VirtualTable->GetVVDActionModule((UIModule*)Unsafe.AsPointer(ref this));

    public static class Addresses
    {
        /// <summary>
        /// String has four more wildcards than the attribute's signature, so Length is 16 and Bytes
        /// and Mask hold two chunks. The scan only tries start positions that have 16 bytes left,
        /// and [3] is the attribute's follow offset.
        /// </summary>
        public static readonly Address Instance = new("BRAVOMEXClientStructs.BRAVOMEX.Client.UI.UIModule.Instance", "48 8D 0D ?? ?? ?? ?? 48 8B 01 FF 50 ?? ?? ?? ??", [3], [5188146770731699528, 1358889355], [18374686479688400895, 4294967295], 0);
    }
}

/// <summary>The game's virtual table of UIModule; the game fills the slots.</summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct UIModuleVirtualTable
{
    /// <summary>
    /// Each slot is 8 bytes, so its offset is the slot index × 8; for example, GetVVDActionModule
    /// at 0x60 is slot 12. An offset out of step with the game's table silently calls a different
    /// game function.
    /// </summary>
    [FieldOffset(0x0)] public delegate* unmanaged<UIModule*, ExtraCommandHelper*> GetExtraCommandHelper;
    [FieldOffset(0x8)] public delegate* unmanaged<UIModule*, FieldMarkerModule*> GetFieldMarkerModule;
    [FieldOffset(0x10)] public delegate* unmanaged<UIModule*, FishingModule*> GetFishingModule;
    [FieldOffset(0x18)] public delegate* unmanaged<UIModule*, FlagStatusModule*> GetFlagStatusModule;
    [FieldOffset(0x20)] public delegate* unmanaged<UIModule*, GroupPoseModule*> GetGroupPoseModule;
    [FieldOffset(0x28)] public delegate* unmanaged<UIModule*, GroupPoseStampModule*> GetGroupPoseStampModule;
    [FieldOffset(0x30)] public delegate* unmanaged<UIModule*, RecipeFavoriteModule*> GetRecipeFavoriteModule;
    [FieldOffset(0x38)] public delegate* unmanaged<UIModule*, RecommendEquipModule*> GetRecommendEquipModule;
    [FieldOffset(0x40)] public delegate* unmanaged<UIModule*, RetainerCommentModule*> GetRetainerCommentModule;
    [FieldOffset(0x48)] public delegate* unmanaged<UIModule*, RetainerTaskDataModule*> GetRetainerTaskDataModule;
    [FieldOffset(0x50)] public delegate* unmanaged<UIModule*, TermFilterModule*> GetTermFilterModule;
    [FieldOffset(0x58)] public delegate* unmanaged<UIModule*, UiSavePackModule*> GetUiSavePackModule;
    [FieldOffset(0x60)] public delegate* unmanaged<UIModule*, VVDActionModule*> GetVVDActionModule;
}
