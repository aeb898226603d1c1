using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[Addon("MobHunt")]
[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0x260)]
public unsafe partial struct AddonMobHunt
{
    /// <summary>
    /// The base window must stay at offset zero, so a pointer to this struct and a pointer to its
    /// AtkUnitBase are the same address and can be cast either way. The declared size is that of
    /// the whole window in memory, base included.
    /// </summary>
    [FieldOffset(0)] public AtkUnitBase AtkUnitBase;
    
    /// <summary>
    /// Every wrapper below acts on the embedded base through this struct's own reference. It
    /// reaches the live window only when called on the instance in game memory; called on a copy,
    /// it would touch the copy.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor()
    {
        AtkUnitBase.Destructor();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();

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
    public AtkResNode* GetNodeById(uint nodeId)
    {
        return AtkUnitBase.GetNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId)
    {
        return AtkUnitBase.GetTextNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId)
    {
        return AtkUnitBase.GetImageNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetButtonNodeById(uint nodeId)
    {
        return AtkUnitBase.GetButtonNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId)
    {
        return AtkUnitBase.GetComponentListById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId)
    {
        return AtkUnitBase.GetComponentByNodeId(nodeId);
    }

    /// <summary>
    /// Fires a callback, using the given int as the value.
    /// </summary>
    /// <param name="callbackValue">The number to pass to the callback.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// Fire a callback using Atkvalues. To prevent UB, an array size must be specified.
    /// </summary>
    /// <param name="valueCount">How many <see cref="AtkValue"/>s are being passed.</param>
    /// <param name="values">Pointer to an array of <see cref="AtkValue"/>s.</param>
    /// <param name="close">Whether the addon should be closed.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FireCallback(uint valueCount, AtkValue* values, bool close = false)
    {
        // valueCount must equal the number of entries behind values, since the pointer carries no
        // length of its own.
        AtkUnitBase.FireCallback(valueCount, values, close);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus)
    {
        AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0)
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
    
    /// <summary>
    /// The span overload repeats these defaults for a3 and a4; keep both in step so the two forms
    /// behave alike.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    /// <summary>
    /// Pins the span so its address cannot move while the native call runs.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* n = name)
        {
            // The pointer is valid only inside this block. An empty span gives a null pointer. No
            // length is passed on, so the bytes must mark their own end.
            return LoadUldByName(n, a3, a4);
        }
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
    public bool SetAtkValues(uint valueCount, AtkValue* values)
    {
        // As with FireCallback, valueCount must match the length of the array behind values.
        return AtkUnitBase.SetAtkValues(valueCount, values);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta)
    {
        // Both pointers must refer to valid shorts for the whole call.
        return AtkUnitBase.MoveDelta(xDelta, yDelta);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node)
    {
        return AtkUnitBase.ContainsNode(node);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId)
    {
        return AtkUnitBase.GetComponentNodeById(nodeId);
    }

    public uint DepthLayer => AtkUnitBase.DepthLayer;

    /// <summary>
    /// Gets or sets whether the addon should draw.
    /// </summary>
    public bool IsVisible
    {
        get => AtkUnitBase.IsVisible;
        // Writes through to the base window's flag; this struct holds no separate copy.
        set => AtkUnitBase.IsVisible = value;
    }

    /// <summary>
    /// Returns whether the addon is ready to interact.
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;
    
    /// <summary>
    /// Gets the list of atk values as a span.
    /// Only use after accessing AtkUnitBase.AtkValues at least once.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// The name of the addon.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase.Name;

    /// <summary>
    /// The name of the addon as a string.
    /// </summary>
    public string NameString
    {
        get => AtkUnitBase.NameString;
        set => AtkUnitBase.NameString = value;
    }

    /// <summary>
    /// The operation guide prompts displayed to the user.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase.OperationGuides;
}
