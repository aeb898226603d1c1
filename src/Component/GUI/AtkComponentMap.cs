using System.Runtime.CompilerServices;
using BRAVOMEXClientStructs.BRAVOMEX.Client.System.Memory;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// AtkComponentMap
/// </summary>
[GenerateInterop]
[InherentVirtual]
[GenerateStringOverloads]
[GenerateSpanOverloads]
[StructLayout(LayoutKind.Explicit, Size = 0x420)]
public partial struct AtkComponentMap : ICreatable
{
    [FieldOffset(0x0)] public AtkComponentBase AtkComponentBase;

    /// <inheritdoc cref="AtkUldManager.GetComponentType"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ComponentType GetComponentType() => AtkComponentBase.GetComponentType();

    /// <inheritdoc cref="AtkUldManager.GetNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkResNode* GetNodeById(uint id) => AtkComponentBase.GetNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetComponentNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentBase* GetComponentById(uint id) => AtkComponentBase.GetComponentById(id);

    /// <inheritdoc cref="AtkUldManager.GetImageNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkImageNode* GetImageNodeById(uint id) => AtkComponentBase.GetImageNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetTextNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkTextNode* GetTextNodeById(uint id) => AtkComponentBase.GetTextNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetComponentItemRendererById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentListItemRenderer* GetComponentItemRendererById(uint id) => AtkComponentBase.GetComponentItemRendererById(id);

    /// <inheritdoc cref="AtkUldManager.GetUldAssetByImageNodeId"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkUldAsset* GetUldAssetByImageNodeId(uint id) => AtkComponentBase.GetUldAssetByImageNodeId(id);

    /// <inheritdoc cref="AtkUldManager.IsOwnerNodeAncestorOf"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool IsOwnerNodeAncestorOf(AtkResNode* node) => AtkComponentBase.IsOwnerNodeAncestorOf(node);

    /// <inheritdoc cref="AtkUldManager.CopyCursorNavigationInfoFrom"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe void CopyCursorNavigationInfoFrom(AtkComponentBase* component) => AtkComponentBase.CopyCursorNavigationInfoFrom(component);

    /// <inheritdoc cref="AtkUldManager.SetCursorNavigationInfo"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe void SetCursorNavigationInfo(AtkCursorNavigationInfo* cursorNavigationInfo, AtkCursorNavigationStopFlag stopFlags = AtkCursorNavigationStopFlag.None) =>
        AtkComponentBase.SetCursorNavigationInfo(cursorNavigationInfo, stopFlags);

    /// <inheritdoc cref="AtkUldManager.ClearCursorNavigationInfo"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ClearCursorNavigationInfo(bool clearStopFlags) => AtkComponentBase.ClearCursorNavigationInfo(clearStopFlags);

    /// <inheritdoc cref="AtkUldManager.SetCursorNavigationIndex"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCursorNavigationIndex(AtkCursorNavigationDirection direction, byte index) => AtkComponentBase.SetCursorNavigationIndex(direction, index);

    /// <inheritdoc cref="AtkUldManager.GetCursorNavigationStopFlags"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkCursorNavigationStopFlag GetCursorNavigationStopFlags() => AtkComponentBase.GetCursorNavigationStopFlags();

    /// <inheritdoc cref="AtkUldManager.SetAtkResNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetAtkResNodeById(uint id) => AtkComponentBase.SetAtkResNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetResNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkResNode* GetResNodeById(uint id) => AtkComponentBase.GetResNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetNineGridNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkNineGridNode* GetNineGridNodeById(uint id) => AtkComponentBase.GetNineGridNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetCounterNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkCounterNode* GetCounterNodeById(uint id) => AtkComponentBase.GetCounterNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetCollisionNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkCollisionNode* GetCollisionNodeById(uint id) => AtkComponentBase.GetCollisionNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetClippingMaskNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkClippingMaskNode* GetClippingMaskNodeById(uint id) => AtkComponentBase.GetClippingMaskNodeById(id);

    /// <summary>Addresses for the <see cref="AtkComponentMap"/> struct.</summary>
    public static class Addresses
    {
        /// <summary>Address for the <see cref="AtkComponentMap.Ctor"/>.</summary>
        public static Address Ctor { get; } = new("BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkComponentMap.Ctor", "48 89 5C 24 ?? 57 48 83 EC 20 33 FF C7 81 ?? ?? ?? ?? ?? ?? ?? ?? 48 8D 05 ?? ?? ?? ?? ?? ?? ??", [], [0x83485700245C8948u, 0x000081C7FF3320ECu, 0x8D48000000000000u, 0x0000000000000005u], [0xFFFFFF00FFFFFFFFu, 0x0000FFFFFFFFFFFFu, 0xFFFF000000000000u, 0x00000000000000FFu], 0);

        /// <summary>Address for the <see cref="SetMapScale"/>.</summary>
        public static Address SetMapScale { get; } = new("BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkComponentMap.SetMapScale", "E8 ?? ?? ?? ?? 48 8B 4F ?? 0F 57 D2 ?? ?? ?? ??", [1], [0x4F8B4800000000E8u, 0x00000000D2570F00u], [0xFFFFFF00000000FFu, 0x00000000FFFFFF00u], 0);

        /// <summary>Address for the <see cref="SetMapOffset"/>.</summary>
        public static Address SetMapOffset { get; } = new("BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkComponentMap.SetMapOffset", "E8 ?? ?? ?? ?? 48 8B 4F ?? 33 D2 48 8B 89 ?? ??", [1], [0x4F8B4800000000E8u, 0x0000898B48D23300u], [0xFFFFFF00000000FFu, 0x0000FFFFFFFFFF00u], 0);

        /// <summary>Address for the <see cref="SetMapSize"/>.</summary>
        public static Address SetMapSize { get; } = new("BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkComponentMap.SetMapSize", "E8 ?? ?? ?? ?? F3 41 0F 10 8E ?? ?? ?? ?? 48 8B CF ?? ?? ?? ?? ?? ?? ??", [1], [0x0F41F300000000E8u, 0x8B48000000008E10u, 0x00000000000000CFu], [0xFFFFFF00000000FFu, 0xFFFF00000000FFFFu, 0x00000000000000FFu], 0);
    }
}
