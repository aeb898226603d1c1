/*
 * Wraps the native UI window registered as "GSInfoMinionBattle" in a fixed 0x260-byte struct,
 * eight bytes smaller than the general-info addon, with an AtkUnitBase at its start. All members
 * are thin pass-throughs to that base. Callers therefore get node lookup, callbacks, focus
 * handling, array-data subscription, transitions and value setting under the addon's own type.
 * Only the UTF-8 span overload for ULD loading and the string view of the name buffer add code of
 * their own.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

// ReSharper disable InconsistentNaming
// ReSharper disable CheckNamespace
namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop(false)]
[Inherits<AtkUnitBase>]
[StructLayout(LayoutKind.Explicit, Size = 0x260)]
[Addon("GSInfoMinionBattle")]
public unsafe partial struct AddonGSInfoMinionBattle
{
    /// <summary>
    /// At offset 0 the base shares the addon's address, so a pointer to this struct also serves as
    /// an AtkUnitBase pointer. The rest of the 0x260 bytes are not described here.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Aggressive inlining lets these one-line forwarders compile down to the base call itself.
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

    /// <summary>
    /// Hands back the base's pointer as-is; checking it before use is left to the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);

    /// <summary>
    /// Named differently from what it calls: the target is GetComponentButtonById on the base.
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

    /// <summary>
    /// These defaults, 0 and 6, are repeated by the span overload below, so omitting them gives the
    /// same call either way.
    /// </summary>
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
    
    /// <summary>
    /// Exposes the base's depth layer for reading only.
    /// </summary>
    public uint DepthLayer => AtkUnitBase.DepthLayer;
    
    /// <summary>Determines if the addon is visible or not</summary>
    public bool IsVisible { get => AtkUnitBase.IsVisible; set => AtkUnitBase.IsVisible = value; }

    /// <summary>
    /// Read-only view of the base's readiness flag.
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;

    /// <summary>A span of all linked AtkValue, in link order</summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;
    
    /// <param name="name">a UTF8 string to use</param>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // The fixed block keeps the span's memory in place for as long as the raw pointer is used.
        // An empty span yields a null pointer here.
        fixed (byte* pName = name)
        {
            return LoadUldByName(pName, a3, a4);
        }
    }
    
    /// <summary>
    /// The name of this member should be treated as an UTF8 string!
    /// It is not guaranteed to be padded at the end and may use every last byte available!
    /// Use NameString instead to get a C# string. (Retrieving this string will also consider the default 32 byte length.)
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;
    
    /// <summary>
    /// Gets/sets the name of this AtkUnitBase.
    /// </summary>
    public string NameString
    {
        
        get
        {
            // Takes the address of the first name byte and decodes until the first zero. For
            // example, 'M','i','n',0 becomes "Min".
            fixed (byte* ptr = &AtkUnitBase._name[0])
                return Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated(ptr));
        }
        set
        {
            // UTF-8 byte count, not character count, is compared against 31, leaving one of the 32
            // bytes for the zero terminator. A name of 31 ASCII letters passes, while 32 fails.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            // The returned byte count doubles as the terminator's index. Writing "Min" fills bytes
            // 0 to 2 and zeroes byte 3, and bytes past the terminator are left as they were.
            Name[Encoding.UTF8.GetBytes(value.AsSpan(), Name)] = 0;
        }
    }

    /// <summary>
    /// [UnscopedRef] allows a span over this struct's own field to be returned. It is valid only
    /// while the instance does not move.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
