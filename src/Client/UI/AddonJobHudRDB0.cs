/*
 * Describes a 0x2e8-byte native HUD addon block tagged with the addon name JobHudRDB0, whose first
 * bytes hold an embedded AddonJobHud value. Its methods and properties pass their arguments on to
 * the AtkUnitBase inside that value, so callers work on this struct directly instead of reaching
 * through two field levels. The wrappers go through the field itself rather than a copy, so
 * setters such as IsVisible and NameString write into this struct's own memory. The span overload
 * of LoadUldByName pins its bytes and then reuses the pointer overload.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

// Client::UI::AddonJobHudRDB0
[StructLayout(LayoutKind.Explicit, Size = 0x2e8)]
[Addon("JobHudRDB0")]
[GenerateInterop(false)]
public unsafe partial struct AddonJobHudRDB0
{
    /// <summary>
    /// At offset 0, so a pointer to this struct is also a pointer to its AddonJobHud data; the
    /// 0x2e8 size covers this field and any bytes that follow it.
    /// </summary>
    [FieldOffset(0x0)] public AddonJobHud AddonJobHud;

    /// <summary>
    /// AggressiveInlining asks the JIT to fold each wrapper into its caller, so forwarding adds no
    /// call of its own.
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
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetNodeById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetTextNodeById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetImageNodeById(nodeId);
    /// <summary>
    /// Keeps the name GetButtonNodeById but calls GetComponentButtonById on the base unit.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetButtonNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentButtonById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentListById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentByNodeId(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AddonJobHud.AtkUnitBase.FireCallbackInt(callbackValue);
    /// <summary>
    /// The values pointer and count go through unchanged, so the caller keeps ownership of the
    /// AtkValue buffer; close defaults to false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FireCallback(uint valueCount, AtkValue* values, bool close = false)
    {
        AddonJobHud.AtkUnitBase.FireCallback(valueCount, values, close);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus)
    {
        AddonJobHud.AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    }
    /// <summary>
    /// a3 and a4 pass through as given, defaulting to false and 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0)
    {
        return AddonJobHud.AtkUnitBase.SetFocusNode(node, a3, a4);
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
    /// <summary>
    /// a3 and a4 pass through as given, defaulting to 0 and 6.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6)
    {
        return AddonJobHud.AtkUnitBase.LoadUldByName(name, a3, a4);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale)
    {
        AddonJobHud.AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale)
    {
        AddonJobHud.AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values)
    {
        return AddonJobHud.AtkUnitBase.SetAtkValues(valueCount, values);
    }
    /// <summary>
    /// Passes the caller's two short pointers rather than copies of the values, so the base call
    /// works on the caller's variables.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta)
    {
        return AddonJobHud.AtkUnitBase.MoveDelta(xDelta, yDelta);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node)
    {
        return AddonJobHud.AtkUnitBase.ContainsNode(node);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetComponentNodeById(nodeId);
    }
    public uint DepthLayer => AddonJobHud.AtkUnitBase.DepthLayer;

    public bool IsVisible
    {
        get => AddonJobHud.AtkUnitBase.IsVisible;
        set => AddonJobHud.AtkUnitBase.IsVisible = value;
    }

    public bool IsReady => AddonJobHud.AtkUnitBase.IsReady;

    public Span<AtkValue> AtkValuesSpan => AddonJobHud.AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// Pinning keeps the span's memory from moving while the pointer is in use; an empty span pins
    /// to a null pointer, and no terminating zero is appended, so the bytes go through exactly as
    /// given.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* pName = name)
        {
            return LoadUldByName(pName, a3, a4);
        }
    }

    /// <summary>
    /// UnscopedRef lets the returned span point into this struct's own bytes, so the span stays
    /// valid only while the struct stays at the same address.
    /// </summary>
    [UnscopedRef] public Span<byte> Name => AddonJobHud.AtkUnitBase.Name;
    public string NameString { get => AddonJobHud.AtkUnitBase.NameString; set => AddonJobHud.AtkUnitBase.NameString = value; }
    [UnscopedRef] public Span<OperationGuide> OperationGuides => AddonJobHud.AtkUnitBase.OperationGuides;
}
