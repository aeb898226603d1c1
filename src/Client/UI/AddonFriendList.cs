/*
 * Gives a native window's memory a 904-byte struct whose first field is an AtkUnitBase, so
 * pointers to it can be treated as pointers to that base. Its methods and properties pass through
 * to that embedded base in place and match AddonFlyText's set. Unlike AddonFlyText, it has no
 * address table or virtual table pointer. The name members treat the base's name buffer as a
 * zero-terminated UTF-8 string.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;
namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;
[Addon("FriendList")]
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 904)]
public unsafe partial struct AddonFriendList
{
	/// <summary>
	/// Sitting at offset 0 is what lets the struct stand for its base; the 904-byte size bounds any
	/// field placed after it.
	/// </summary>
	[FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

	/// <summary>
	/// Teardown goes only through the base destructor; nothing specific to AddonFlyText is released
	/// here.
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

	/// <summary>
	/// The name differs from the callee, which is the base's GetComponentButtonById.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public AtkComponentButton* GetButtonNodeById(uint nodeId)
	{
		return AtkUnitBase.GetComponentButtonById(nodeId);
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

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public bool FireCallbackInt(int callbackValue)
	{
		return AtkUnitBase.FireCallbackInt(callbackValue);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public void FireCallback(uint valueCount, AtkValue* values, bool close = false)
	{
		AtkUnitBase.FireCallback(valueCount, values, close);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public void UpdateCollisionNodeList(bool clearFocus)
	{
		AtkUnitBase.UpdateCollisionNodeList(clearFocus);
	}

	/// <summary>
	/// a3 and a4 default to false and 0 and reach the base unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = default(uint))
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
	/// Hands the raw pointer on; the span overload below pins its bytes and calls this one.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6U)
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
	public bool SetAtkValues(uint valueCount, AtkValue* values)
	{
		return AtkUnitBase.SetAtkValues(valueCount, values);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public bool MoveDelta(short* xDelta, short* yDelta)
	{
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

	/// <summary>
	/// These properties read or write the base's fields directly, so setting IsVisible changes the
	/// base's own state.
	/// </summary>
	public uint DepthLayer => AtkUnitBase.DepthLayer;

	public bool IsVisible
	{
		get
		{
			return AtkUnitBase.IsVisible;
		}
		set
		{
			AtkUnitBase.IsVisible = value;
		}
	}

	public bool IsReady => AtkUnitBase.IsReady;

	public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

	/// <summary>
	/// Pinning keeps the address stable for the call; the span's length is not passed on, and an
	/// empty span yields a null pointer.
	/// </summary>
	public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6U)
	{
		fixed (byte* namePtr = &name.GetPinnableReference())
			return LoadUldByName(namePtr, a3, a4);
	}

	/// <summary>
	/// UnscopedRef lets this span over the base's name buffer escape the property; it is valid only
	/// while this struct's memory is.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.UnscopedRef]
	public Span<byte> Name => AtkUnitBase._name;

	public string NameString
	{
		// Decodes the bytes before the first zero as UTF-8 and ignores the rest of the buffer.
		get => global::System.Text.Encoding.UTF8.GetString(global::System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref AtkUnitBase._name[0])));
		set
		{
			// A UTF-8 length over 31 bytes throws before any write, keeping room for the
			// terminator; a null value throws from GetByteCount.
			if (global::System.Text.Encoding.UTF8.GetByteCount(value) > 31) ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
			// The terminator goes at the written byte count, not the character count: "café" takes
			// 5 bytes, so index 5 becomes 0.
			AtkUnitBase._name[global::System.Text.Encoding.UTF8.GetBytes(value, AtkUnitBase._name)] = 0;
		}
	}

	/// <summary>
	/// Like Name, this span points at the base's operation guide entries in place.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.UnscopedRef]
	public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
