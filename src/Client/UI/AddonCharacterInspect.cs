/*
 * Gives typed access to the game's CharacterInspect window, a 0x518-byte layout that begins with
 * the base window struct. It names no fields of its own beyond that base. Every member passes
 * through to the embedded AtkUnitBase, so calls read and write the memory the game owns. The name
 * and guide views are spans into that base rather than copies.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

// Client::UI::AddonCharacterInspect
[Addon("CharacterInspect")]
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x518)]
public unsafe partial struct AddonCharacterInspect {
    /// <summary>
    /// Offset zero lets a pointer to this addon stand for a pointer to its base. The remaining
    /// bytes up to 0x518 have no named fields in this struct.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// From here on, each forwarder only hands its arguments to the base method. AggressiveInlining
    /// removes the extra call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AtkUnitBase.Destructor();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);

    /// <summary>
    /// The name differs from the base call: this forwards the same node id to
    /// GetComponentButtonById.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetButtonNodeById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0) => AtkUnitBase.SetFocusNode(node, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    public uint DepthLayer => AtkUnitBase.DepthLayer;

    /// <summary>
    /// Reads and writes pass straight to the base flag, with no extra work here.
    /// </summary>
    public bool IsVisible
    {
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    public bool IsReady => AtkUnitBase.IsReady;

    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// The span stays pinned only while the call runs. An empty span gives a null pointer, and no
    /// terminator is added.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
            return LoadUldByName(namePtr, a3, a4);
    }

    /// <summary>
    /// UnscopedRef lets this span alias the base's name storage, including stale bytes after the
    /// terminator.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    public string NameString
    {
        // Stops at the first zero byte and decodes what precedes it as UTF-8.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            // Counts UTF-8 bytes, so 31 bytes is the most that fits alongside the terminator in
            // the 32 reported on failure.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);

            // The written count indexes the terminator. For example, "Abc" sets index 3 to zero,
            // and bytes beyond it are left unchanged.
            AtkUnitBase._name[Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name)] = 0;
        }
    }

    /// <summary>
    /// A span over the base's guide storage, so edits change the window's own data.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
