/*
 * Lays out a native window's memory as an 11616-byte struct that starts with an AtkUnitBase, so a
 * pointer to it can also be used as a pointer to that base. Nearly every method and property
 * passes straight through to that embedded base. Because struct instance members reach their
 * fields by reference, those calls work on the base in place rather than on a copy. A nested
 * static class holds three addresses described by byte patterns, and one of them is cast back into
 * a pointer to the struct's virtual table.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;
namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;
[Addon("FlyText")]
[GenerateInterop(false)]
[InteropGenerator.Runtime.Attributes.VirtualTable("48 8D 05 ?? ?? ?? ?? 48 8D 8F ?? ?? ?? ?? 48 89 07 48 89 AF", 3)]
[StructLayout(LayoutKind.Explicit, Size = 11616)]
public unsafe partial struct AddonFlyText
{
	/// <summary>
	/// Offset 0 is what makes casting an AddonFlyText* to AtkUnitBase* valid; any field added here
	/// must sit past the base's own bytes and inside the 11616-byte total.
	/// </summary>
	[FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

	/// <summary>
	/// Casts the stored value straight to a table pointer with no check, so the result is only as
	/// good as the StaticVirtualTable address it reads.
	/// </summary>
	public static AddonFlyText.AddonFlyTextVirtualTable* StaticVirtualTablePointer => (AddonFlyText.AddonFlyTextVirtualTable*)Addresses.StaticVirtualTable.Value;

	public unsafe static partial class Addresses
	{
		/// <summary>
		/// These readonly fields are set only in the static constructor below, which C# runs once
		/// before any of them is first read.
		/// </summary>
		public static readonly Address AddFlyText;
		public static readonly Address CreateFlyText;
		public static readonly Address StaticVirtualTable;

		static Addresses()
		{
			// Each Address gets the member's full name and a pattern in which ?? marks bytes
			// allowed to vary; the ushort array, the ulong arrays and the final 0 are handed to
			// the constructor unchanged.
			AddFlyText = new InteropGenerator.Runtime.Address("BRAVOMEXClientStructs.BRAVOMEX.Client.UI.AddonFlyText.AddFlyText", "E8 ?? ?? ?? ?? FF C7 41 D1 C7 ?? ?? ?? ?? ?? ??", new ushort[]{1}, new ulong[]{4740037508295819496, 51153}, new ulong[]{18446742974197924095, 65535}, 0);
			CreateFlyText = new InteropGenerator.Runtime.Address("BRAVOMEXClientStructs.BRAVOMEX.Client.UI.AddonFlyText.CreateFlyText", "E8 ?? ?? ?? ?? 48 8B F8 48 85 C0 0F 84 ?? ?? ?? ?? 48 8B 18 ?? ?? ?? ??", new ushort[]{1}, new ulong[]{17909487508006109416, 567199958344, 411781120}, new ulong[]{18446742974197924095, 1099511627775, 4294967040}, 0);
			// This pattern repeats the one in the struct's VirtualTable attribute plus four
			// wildcard bytes, and its offset array holds the same 3 as that attribute, so a change
			// to one should be mirrored in the other.
			StaticVirtualTable = new InteropGenerator.Runtime.Address("BRAVOMEXClientStructs.BRAVOMEX.Client.UI.AddonFlyText.StaticVirtualTable", "48 8D 05 ?? ?? ?? ?? 48 8D 8F ?? ?? ?? ?? 48 89 07 48 89 AF ?? ?? ?? ??", new ushort[]{3}, new ulong[]{5188146770731175240, 9892156581519331213, 2945009671}, new ulong[]{18374686479688400895, 18446462598732906495, 4294967295}, 0);
		}
	}

	/// <summary>
	/// Runs only the base's destructor on this memory; nothing specific to AddonFlyText is released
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
	/// Named GetButtonNodeById but calls the base's GetComponentButtonById, so look for that name
	/// when following the call.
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
	/// Passes the raw pointer on as is; the span overload further down pins its bytes and then
	/// calls this one.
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
	/// DepthLayer, IsVisible, IsReady and AtkValuesSpan read or write the base's state directly, so
	/// setting IsVisible here changes the same memory the base sees.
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
	/// Pins the span with fixed so the call sees a stable address; only that address is passed, not
	/// the length, and an empty span yields a null pointer.
	/// </summary>
	public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6U)
	{
		fixed (byte* namePtr = &name.GetPinnableReference())
			return LoadUldByName(namePtr, a3, a4);
	}

	/// <summary>
	/// UnscopedRef lets this span over the base's name buffer leave the property; it stays valid
	/// only while this struct's memory does, and writes through it change the name in place.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.UnscopedRef]
	public Span<byte> Name => AtkUnitBase._name;

	public string NameString
	{
		// Takes the bytes from the first name byte up to the first zero and decodes them as UTF-8,
		// so anything after the terminator is ignored.
		get => global::System.Text.Encoding.UTF8.GetString(global::System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)global::System.Runtime.CompilerServices.Unsafe.AsPointer(ref AtkUnitBase._name[0])));
		set
		{
			// Rejects strings whose UTF-8 form exceeds 31 bytes before anything is written, which
			// leaves room for the terminator within the 32 named in the error; a null value makes
			// GetByteCount throw.
			if (global::System.Text.Encoding.UTF8.GetByteCount(value) > 31) ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
			// GetBytes returns how many bytes it wrote, and a zero goes right after them: "Abc"
			// fills indexes 0 to 2 and sets index 3 to 0, while "" only zeroes index 0; bytes
			// after the terminator keep their old contents.
			AtkUnitBase._name[global::System.Text.Encoding.UTF8.GetBytes(value, AtkUnitBase._name)] = 0;
		}
	}

	/// <summary>
	/// Follows the same UnscopedRef rule as Name: the span points at the base's operation guide
	/// entries in place.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.UnscopedRef]
	public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;

	/// <summary>
	/// The game's virtual table of AddonFlyText; it begins with the window's table, whose slots the game fills.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public unsafe struct AddonFlyTextVirtualTable
	{
		/// <summary>
		/// Putting the base table at offset 0 lets a pointer to this table also be read as an
		/// AtkUnitBaseVirtualTable*.
		/// </summary>
		[FieldOffset(0x0)] public AtkUnitBaseVirtualTable AtkUnitBaseVirtualTable;
	}
}
