/*
 * Overlays a native UI window in memory with an explicit 808-byte layout: the window's AtkUnitBase
 * sits at offset 0, and two five-slot arrays of radio-button pointers sit at 0x238 and 0x260.
 * Every method forwards to the embedded AtkUnitBase, either directly or through the pointer
 * overload of LoadUldByName. Because of that, a caller holding a pointer to this window can use it
 * without casting to the base. The Span properties give views onto the struct's own memory.
 * NameString converts between a .NET string and the base's null-terminated UTF-8 name buffer.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;
namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop(false)]
[Addon("GoldSaucerInfo")]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 808)]
public partial struct AddonGoldSaucerInfo
{
    /// <summary>
    /// Sits at offset 0, so a pointer to this struct is also a valid pointer to its AtkUnitBase.
    /// The base is embedded by value, so the forwarders act on this struct's own memory.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// [UnscopedRef] lets the property return a Span over the struct's own field, which C#
    /// otherwise rejects for struct members. Writes through the span change the pointer slots in
    /// place.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkComponentRadioButton>> CategoryRadioButtons => _categoryRadioButtons;

    [UnscopedRef]
    public Span<Pointer<BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkComponentRadioButton>> ChocoboRadioButtons => _chocoboRadioButtons;

    /// <summary>
    /// 0x238 plus five 8-byte slots (0x28) ends exactly at 0x260, so the two arrays sit back to
    /// back. Resizing this one means moving the next offset.
    /// </summary>
    [FieldOffset(0x238), FixedSizeArray] internal FixedSizeArray5<Pointer<AtkComponentRadioButton>> _categoryRadioButtons;
    [FieldOffset(0x260), FixedSizeArray] internal FixedSizeArray5<Pointer<AtkComponentRadioButton>> _chocoboRadioButtons;

    /// <summary>
    /// The inlining hint keeps this and the other one-line forwarders from adding a call of their
    /// own on top of the AtkUnitBase call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor()
    {
        AtkUnitBase.Destructor();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale()
    {
        return AtkUnitBase.GetScale();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height)
    {
        AtkUnitBase.SetSize(width, height);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth)
    {
        return AtkUnitBase.GetScaledWidth(getScaledWidth);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight)
    {
        return AtkUnitBase.GetScaledHeight(getScaledHeight);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetGlobalUIScale()
    {
        return AtkUnitBase.GetGlobalUIScale();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkResNode* GetNodeById(uint nodeId)
    {
        return AtkUnitBase.GetNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkTextNode* GetTextNodeById(uint nodeId)
    {
        return AtkUnitBase.GetTextNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkImageNode* GetImageNodeById(uint nodeId)
    {
        return AtkUnitBase.GetImageNodeById(nodeId);
    }

    /// <summary>
    /// The target name differs from this one: it calls GetComponentButtonById.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentButton* GetButtonNodeById(uint nodeId)
    {
        return AtkUnitBase.GetComponentButtonById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentList* GetComponentListById(uint nodeId)
    {
        return AtkUnitBase.GetComponentListById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentBase* GetComponentByNodeId(uint nodeId)
    {
        return AtkUnitBase.GetComponentByNodeId(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue)
    {
        return AtkUnitBase.FireCallbackInt(callbackValue);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe void FireCallback(uint valueCount, AtkValue* values, bool close = false)
    {
        AtkUnitBase.FireCallback(valueCount, values, close);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus)
    {
        AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0)
    {
        return AtkUnitBase.SetFocusNode(node, a3, a4);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex)
    {
        AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false)
    {
        AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6)
    {
        return AtkUnitBase.LoadUldByName(name, a3, a4);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale)
    {
        AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale)
    {
        AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool SetAtkValues(uint valueCount, AtkValue* values)
    {
        return AtkUnitBase.SetAtkValues(valueCount, values);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool MoveDelta(short* xDelta, short* yDelta)
    {
        return AtkUnitBase.MoveDelta(xDelta, yDelta);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool ContainsNode(AtkResNode* node)
    {
        return AtkUnitBase.ContainsNode(node);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentNode* GetComponentNodeById(uint nodeId)
    {
        return AtkUnitBase.GetComponentNodeById(nodeId);
    }

    public uint DepthLayer => AtkUnitBase.DepthLayer;

    public bool IsVisible
    {
        get => AtkUnitBase.IsVisible;
        // The setter writes into the embedded base, so through a pointer or ref it changes the
        // window's memory rather than a copy.
        set => AtkUnitBase.IsVisible = value;
    }

    public bool IsReady => AtkUnitBase.IsReady;

    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// fixed pins the span while the raw pointer is in use. Nothing is appended, so the bytes pass
    /// exactly as given, and an empty span yields a null pointer.
    /// </summary>
    public unsafe bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// The span covers the whole name buffer, including bytes after the terminator.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    public unsafe string NameString
    {
        // Decodes from the first byte up to the first zero byte as UTF-8; for example, bytes 41 62
        // 63 00 give "Abc".
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            // The limit counts UTF-8 bytes, not characters: "é" counts as 2, so 16 of them (32
            // bytes) exceed it. Capping at 31 leaves one byte of the reported 32 for the
            // terminator.
            if (Encoding.UTF8.GetByteCount(value) > 31)
            {
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            }

            // GetBytes returns how many bytes it wrote, which is the index just past the text, and
            // the 0 is written there. For "Abc" that sets _name[3] = 0; later bytes keep their old
            // contents.
            AtkUnitBase._name[Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name)] = 0;
        }
    }

    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
