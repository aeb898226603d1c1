/*
 * Gives the 0x318-byte struct tagged JobHudRDB1 a forwarding surface over its base unit: the
 * methods and properties pass their arguments on to AddonJobHud.AtkUnitBase and return that call's
 * result. Calls reach the embedded field in place rather than a copy, so setters such as IsVisible
 * and NameString change this struct's memory. Each cast in the forwarding calls converts a value
 * to the type it already has, so the casts leave the values unchanged. The span overload of
 * LoadUldByName pins its bytes and then reuses the pointer overload.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

// Client::UI::AddonJobHudRDB1
[StructLayout(LayoutKind.Explicit, Size = 0x318)]
[Addon("JobHudRDB1")]
[GenerateInterop(false)]
public unsafe partial struct AddonJobHudRDB1
{
    /// <summary>
    /// Every wrapper is marked AggressiveInlining, which asks the JIT to place the forwarded call
    /// straight into the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor()
    {
        AddonJobHud.AtkUnitBase.Destructor();
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AddonJobHud.AtkUnitBase.GetScale();
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height)
    {
        AddonJobHud.AtkUnitBase.SetSize(width, height);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AddonJobHud.AtkUnitBase.GetScaledWidth(getScaledWidth);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AddonJobHud.AtkUnitBase.GetScaledHeight(getScaledHeight);
    /// <summary>
    /// Goes through the embedded instance, so the result comes from whatever the base unit's
    /// GetGlobalUIScale computes for it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetGlobalUIScale() => AddonJobHud.AtkUnitBase.GetGlobalUIScale();
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetNodeById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetTextNodeById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetImageNodeById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetButtonNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetButtonNodeById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentListById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentByNodeId(nodeId);
    /// <summary>
    /// The result is returned as a byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte FireCallbackInt(int callbackValue) => AddonJobHud.AtkUnitBase.FireCallbackInt(callbackValue);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FireCallback(uint valueCount, AtkValue* values, bool close = false)
    {
        // The uint cast on valueCount leaves it unchanged; the caller keeps ownership of the
        // values buffer, and close defaults to false.
        AddonJobHud.AtkUnitBase.FireCallback((uint)valueCount, values, close);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus)
    {
        AddonJobHud.AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0)
    {
        // a3 and a4 pass through as given, defaulting to false and 0.
        return AddonJobHud.AtkUnitBase.SetFocusNode((AtkResNode*)node, a3, (uint)a4);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex)
    {
        AddonJobHud.AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false)
    {
        AddonJobHud.AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6)
    {
        // a3 and a4 pass through as given, defaulting to 0 and 6.
        return AddonJobHud.AtkUnitBase.LoadUldByName((byte*)name, (byte)a3, (uint)a4);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale)
    {
        AddonJobHud.AtkUnitBase.SetOpenTransition((float)duration, (short)offsetX, (short)offsetY, (float)scale);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale)
    {
        AddonJobHud.AtkUnitBase.SetCloseTransition((float)duration, (short)offsetX, (short)offsetY, (float)scale);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values)
    {
        return AddonJobHud.AtkUnitBase.SetAtkValues((uint)valueCount, (AtkValue*)values);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta)
    {
        // Hands over the caller's short pointers rather than their values, so the base call works
        // on the caller's variables.
        return AddonJobHud.AtkUnitBase.MoveDelta((short*)xDelta, (short*)yDelta);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node)
    {
        return AddonJobHud.AtkUnitBase.ContainsNode((AtkResNode*)node);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetComponentNodeById((uint)nodeId);
    }
    /// <summary>
    /// Read-only here; it can't be set through this struct.
    /// </summary>
    public uint DepthLayer => AddonJobHud.AtkUnitBase.DepthLayer;

    public bool IsVisible
    {
        get => AddonJobHud.AtkUnitBase.IsVisible;
        // Writes straight into the embedded base unit, so the change is visible through
        // AddonJobHud as well.
        set => AddonJobHud.AtkUnitBase.IsVisible = value;
    }

    public bool IsReady => AddonJobHud.AtkUnitBase.IsReady;

    public Span<AtkValue> AtkValuesSpan => AddonJobHud.AtkUnitBase.AtkValuesSpan;

    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // Pinning stops the span's memory from moving during the call; an empty span yields a null
        // pointer, and no terminating zero is added to the bytes.
        fixed (byte* pName = name)
        {
            return LoadUldByName(pName, a3, a4);
        }
    }

    /// <summary>
    /// UnscopedRef allows the span to refer to this struct's own storage; it must not outlive the
    /// struct or be used after the struct moves.
    /// </summary>
    [UnscopedRef] public Span<byte> Name => AddonJobHud.AtkUnitBase.Name;
    /// <summary>
    /// Both the getter and the setter act on the base unit's name, which the Name span also
    /// exposes.
    /// </summary>
    public string NameString { get => AddonJobHud.AtkUnitBase.NameString; set => AddonJobHud.AtkUnitBase.NameString = value; }
    /// <summary>
    /// Like Name, the span points into this struct's memory rather than a copy, so changes made
    /// through it stay in place.
    /// </summary>
    [UnscopedRef] public Span<OperationGuide> OperationGuides => AddonJobHud.AtkUnitBase.OperationGuides;
}
