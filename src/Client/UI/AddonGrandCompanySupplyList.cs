/*
 * Overlays a native UI window with an explicit 784-byte layout in which only the embedded
 * AtkUnitBase at offset 0 is declared. Each method is a thin inlined forwarder to that base, and
 * the span overload of LoadUldByName pins its argument and reuses the pointer overload. The
 * properties read or write base fields in place. NameString translates between a string and the
 * base's null-terminated UTF-8 name buffer.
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
[Addon("GrandCompanySupplyList")]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 784)]
public unsafe partial struct AddonGrandCompanySupplyList
{
    /// <summary>
    /// At offset 0 the base shares this struct's address. Size = 784 fixes the full length, so
    /// pointer arithmetic over this type steps by 784 bytes.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Like every forwarder here, this acts on the embedded base of whatever instance it is called
    /// on, so calling it on a copied struct affects only the copy.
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
    /// The call goes to GetComponentButtonById, not to a method of this name.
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

    /// <summary>
    /// close defaults to false and is passed on as given.
    /// </summary>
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

    /// <summary>
    /// No unsafe modifier is needed here, because the whole struct is declared unsafe, which covers
    /// the pointer parameter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node)
    {
        return AtkUnitBase.ContainsNode(node);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentNode* GetComponentNodeById(uint nodeId)
    {
        return AtkUnitBase.GetComponentNodeById(nodeId);
    }

    /// <summary>
    /// Nothing is cached in this struct, so each read reflects the base's current memory.
    /// </summary>
    public uint DepthLayer => AtkUnitBase.DepthLayer;

    public bool IsVisible
    {
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    public bool IsReady => AtkUnitBase.IsReady;

    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// Pins the span only for the duration of the call. An empty span gives a null pointer, and no
    /// terminator is added.
    /// </summary>
    public unsafe bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// [UnscopedRef] is required because the span points into this struct's own name buffer.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    public string NameString
    {
        // Stops at the first zero byte and decodes what precedes it as UTF-8.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            // Compares the UTF-8 byte count: a 31-character ASCII name passes, but 16 two-byte
            // characters (32 bytes) do not. The 32 passed on is the buffer size reported in the
            // error.
            if (Encoding.UTF8.GetByteCount(value) > 31)
            {
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            }

            // The write count from GetBytes is where the 0 terminator goes; for example, "Ab"
            // writes two bytes and sets _name[2] = 0.
            AtkUnitBase._name[Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name)] = 0;
        }
    }

    /// <summary>
    /// Gives an in-place view of the base's guide array, returned through [UnscopedRef] for the
    /// same reason as Name.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
