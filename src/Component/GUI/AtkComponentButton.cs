using System.Text;

namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A button component. Its text and checked state are set through the game's functions in the
/// button's virtual table, which begins with the base component's.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x10)]
public unsafe partial struct AtkComponentButton
{
    [FieldOffset(0x0)] public AtkComponentBase AtkComponentBase;
    /// <summary>
    /// The button's flags, one bit each: 0 enabled, 1 checked.
    /// </summary>
    [FieldOffset(0x8)] public byte Flags;

    public bool IsEnabled => (Flags & 1) != 0;
    public bool IsChecked { get => (Flags & 2) != 0; set => Flags = (byte)(value ? Flags | 2 : Flags & ~2); }

    private AtkComponentButton* This => (AtkComponentButton*)Unsafe.AsPointer(ref this);
    private AtkComponentButtonVirtualTable* VirtualTable => (AtkComponentButtonVirtualTable*)AtkComponentBase.VirtualTable;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetText(CStringPointer text) => VirtualTable->SetText(This, text);

    /// <summary>
    /// Sets the text from a .NET string, handed to the game as zero-terminated UTF-8.
    /// </summary>
    public void SetText(string str)
    {
        var byteLength = Encoding.UTF8.GetByteCount(str);
        // Up to 511 bytes fit the stack buffer with the terminator; longer text gets a heap array.
        var span = byteLength <= 511 ? stackalloc byte[512] : new byte[byteLength + 1];
        Encoding.UTF8.GetBytes(str.AsSpan(), span);
        span[byteLength] = 0;
        fixed (byte* strPtr = &span.GetPinnableReference())
            SetText(strPtr);
    }

    /// <summary>
    /// Sets already encoded text; the span must hold the terminating zero byte.
    /// </summary>
    public void SetText(ReadOnlySpan<byte> str)
    {
        fixed (byte* strPtr = &str.GetPinnableReference())
            SetText(strPtr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetChecked(bool isChecked) => VirtualTable->SetChecked(This, isChecked);
}

/// <summary>
/// The game's virtual table of AtkComponentButton: the base component's slots, then the button's;
/// the game fills the slots.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x68)]
public unsafe struct AtkComponentButtonVirtualTable
{
    [FieldOffset(0x0)] public AtkComponentBaseVirtualTable AtkComponentBaseVirtualTable;
    [FieldOffset(0x58)] public delegate* unmanaged<AtkComponentButton*, CStringPointer, void> SetText;
    [FieldOffset(0x60)] public delegate* unmanaged<AtkComponentButton*, bool, void> SetChecked;
}
