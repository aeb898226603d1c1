using System.Runtime.CompilerServices;
using BRAVOMEXClientStructs.BRAVOMEX.Client.System.Memory;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// AtkComponentListItemRenderer
/// </summary>
[GenerateInterop]
[InherentVirtual]
[GenerateStringOverloads]
[GenerateSpanOverloads]
[StructLayout(LayoutKind.Explicit, Size = 0x1A8)]
public partial struct AtkComponentListItemRenderer : ICreatable
{
    [FieldOffset(0x0)] public AtkComponentButton AtkComponentButton;
    [FieldOffset(0x10)] public AtkDragDropInterface AtkDragDropInterface;

    /// <inheritdoc cref="AtkUldManager.GetComponentType"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ComponentType GetComponentType() => AtkComponentButton.AtkComponentBase.GetComponentType();

    /// <inheritdoc cref="AtkUldManager.GetNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkResNode* GetNodeById(uint id) => AtkComponentButton.AtkComponentBase.GetNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetComponentNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentBase* GetComponentById(uint id) => AtkComponentButton.AtkComponentBase.GetComponentById(id);

    /// <inheritdoc cref="AtkUldManager.GetImageNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkImageNode* GetImageNodeById(uint id) => AtkComponentButton.AtkComponentBase.GetImageNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetTextNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkTextNode* GetTextNodeById(uint id) => AtkComponentButton.AtkComponentBase.GetTextNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetComponentItemRendererById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentListItemRenderer* GetComponentItemRendererById(uint id) => AtkComponentButton.AtkComponentBase.GetComponentItemRendererById(id);

    /// <inheritdoc cref="AtkUldManager.GetUldAssetByImageNodeId"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkUldAsset* GetUldAssetByImageNodeId(uint id) => AtkComponentButton.AtkComponentBase.GetUldAssetByImageNodeId(id);

    /// <inheritdoc cref="AtkUldManager.IsOwnerNodeAncestorOf"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool IsOwnerNodeAncestorOf(AtkResNode* node) => AtkComponentButton.AtkComponentBase.IsOwnerNodeAncestorOf(node);

    /// <inheritdoc cref="AtkUldManager.CopyCursorNavigationInfoFrom"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe void CopyCursorNavigationInfoFrom(AtkComponentBase* component) => AtkComponentButton.AtkComponentBase.CopyCursorNavigationInfoFrom(component);

    /// <inheritdoc cref="AtkUldManager.SetCursorNavigationInfo"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe void SetCursorNavigationInfo(AtkCursorNavigationInfo* cursorNavigationInfo, AtkCursorNavigationStopFlag stopFlags = AtkCursorNavigationStopFlag.None) =>
        AtkComponentButton.AtkComponentBase.SetCursorNavigationInfo(cursorNavigationInfo, stopFlags);

    /// <inheritdoc cref="AtkUldManager.ClearCursorNavigationInfo"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ClearCursorNavigationInfo(bool clearStopFlags) => AtkComponentButton.AtkComponentBase.ClearCursorNavigationInfo(clearStopFlags);

    /// <inheritdoc cref="AtkUldManager.SetCursorNavigationIndex"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCursorNavigationIndex(AtkCursorNavigationDirection direction, byte index) => AtkComponentButton.AtkComponentBase.SetCursorNavigationIndex(direction, index);

    /// <inheritdoc cref="AtkUldManager.GetCursorNavigationStopFlags"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkCursorNavigationStopFlag GetCursorNavigationStopFlags() => AtkComponentButton.AtkComponentBase.GetCursorNavigationStopFlags();

    /// <inheritdoc cref="AtkUldManager.SetAtkResNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetAtkResNodeById(uint id) => AtkComponentButton.AtkComponentBase.SetAtkResNodeById(id);

    /// <inheritdoc cref="AtkComponentButton.SetText(InteropGenerator.Runtime.CStringPointer)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetText(CStringPointer text) => AtkComponentButton.SetText(text);

    /// <inheritdoc cref="AtkComponentButton.SetChecked"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetChecked(bool isChecked) => AtkComponentButton.SetChecked(isChecked);

    /// <inheritdoc cref="AtkDragDropInterface.GetScreenPosition"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe void GetScreenPosition(float* screenX, float* screenY) => AtkDragDropInterface.GetScreenPosition(screenX, screenY);

    /// <inheritdoc cref="AtkDragDropInterface.GetComponentNode"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentNode* GetComponentNode() => AtkDragDropInterface.GetComponentNode();

    /// <inheritdoc cref="AtkDragDropInterface.SetComponentNode"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe void SetComponentNode(AtkComponentNode* node) => AtkDragDropInterface.SetComponentNode(node);

    /// <inheritdoc cref="AtkDragDropInterface.GetActiveNode"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkResNode* GetActiveNode() => AtkDragDropInterface.GetActiveNode();

    /// <inheritdoc cref="AtkDragDropInterface.GetComponent"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentBase* GetComponent() => AtkDragDropInterface.GetComponent();

    /// <inheritdoc cref="AtkDragDropInterface.HandleMouseUpEvent"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool HandleMouseUpEvent(AtkEventData.AtkMouseData* mouseData) => AtkDragDropInterface.HandleMouseUpEvent(mouseData);

    /// <inheritdoc cref="AtkDragDropInterface.GetPayloadContainer"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkDragDropPayloadContainer* GetPayloadContainer() => AtkDragDropInterface.GetPayloadContainer();

    /// <inheritdoc cref="AtkDragDropInterface.Cancel"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Cancel() => AtkDragDropInterface.Cancel();

    /// <inheritdoc cref="AtkUldManager.GetResNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkResNode* GetResNodeById(uint id) => AtkComponentButton.AtkComponentBase.GetResNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetNineGridNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkNineGridNode* GetNineGridNodeById(uint id) => AtkComponentButton.AtkComponentBase.GetNineGridNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetCounterNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkCounterNode* GetCounterNodeById(uint id) => AtkComponentButton.AtkComponentBase.GetCounterNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetCollisionNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkCollisionNode* GetCollisionNodeById(uint id) => AtkComponentButton.AtkComponentBase.GetCollisionNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetClippingMaskNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkClippingMaskNode* GetClippingMaskNodeById(uint id) => AtkComponentButton.AtkComponentBase.GetClippingMaskNodeById(id);

    /// <inheritdoc cref="AtkComponentButton.SetText(string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetText(string str) => AtkComponentButton.SetText(str);

    /// <inheritdoc cref="AtkComponentButton.SetText(ReadOnlySpan{byte})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetText(ReadOnlySpan<byte> str) => AtkComponentButton.SetText(str);

    /// <inheritdoc cref="AtkComponentButton.IsEnabled"/>
    public bool IsEnabled => AtkComponentButton.IsEnabled;

    /// <inheritdoc cref="AtkComponentButton.IsChecked"/>
    public bool IsChecked { get => AtkComponentButton.IsChecked; set => AtkComponentButton.IsChecked = value; }

    /// <summary>Addresses for the <see cref="AtkComponentListItemRenderer"/> struct.</summary>
    public static class Addresses
    {
        /// <summary>Address for the <see cref="AtkComponentListItemRenderer.Ctor"/>.</summary>
        public static Address Ctor { get; } = new("BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkComponentListItemRenderer.Ctor", "40 53 48 83 EC 20 48 8B D9 E8 ?? ?? ?? ?? 33 C9 48 C7 83 ?? ?? ?? ?? ?? ?? ?? ?? 48 8D 05 ?? ?? ?? ?? ?? ?? ?? ?? ?? ??", [], [0x8B4820EC83485340u, 0xC93300000000E8D9u, 0x000000000083C748u, 0x0000058D48000000u, 0], [0xFFFFFFFFFFFFFFFFu, 0xFFFF00000000FFFFu, 0x0000000000FFFFFFu, 0x0000FFFFFF000000u, 0], 0);

        /// <summary>Address for the <see cref="StartDragDrop"/>.</summary>
        public static Address StartDragDrop { get; } = new("BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkComponentListItemRenderer.StartDragDrop", "E8 ?? ?? ?? ?? 83 FE 04 75 12 ?? ?? ?? ?? ?? ??", [1], [0x04FE8300000000E8u, 0x0000000000001275u], [0xFFFFFF00000000FFu, 0x000000000000FFFFu], 0);
    }
}
