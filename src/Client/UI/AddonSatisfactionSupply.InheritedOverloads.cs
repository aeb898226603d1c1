/*
 * Adds string and byte-span forms of the name-taking base methods, plus span and string views over
 * fixed arrays in the embedded AtkUnitBase. String forms encode the name as UTF-8 followed by a
 * zero byte, pin it and call the pointer overload; span forms pin the caller's bytes as they are.
 * The span views alias the struct's memory, so writes through them change the window's data in
 * place.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

public unsafe partial struct AddonSatisfactionSupply {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        var length = global::System.Text.Encoding.UTF8.GetByteCount(name);
        // Names of up to 511 bytes fit with their terminator in a 512-byte stack buffer, and
        // longer ones get a heap array one byte larger; a 10-byte name uses the stack with its
        // zero at index 10, while a 600-byte name gets a 601-byte array with the zero at index
        // 600.
        Span<byte> buffer = length > 511 ? new byte[length + 1] : stackalloc byte[512];
        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[length] = 0;
        fixed (byte* pStr = buffer) return LoadUldByName(pStr, a3, a4);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // No terminator is added, so any end marker must already be in the span; an empty span
        // pins to a null pointer.
        fixed (byte* pStr = name) return LoadUldByName(pStr, a3, a4);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        var length = global::System.Text.Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = length > 511 ? new byte[length + 1] : stackalloc byte[512];
        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[length] = 0;
        fixed (byte* pStr = buffer) return LoadAddonConfig(outWidth, outHeight, pStr, isInitialLoad);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* pStr = name) return LoadAddonConfig(outWidth, outHeight, pStr, isInitialLoad);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        var length = global::System.Text.Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = length > 511 ? new byte[length + 1] : stackalloc byte[512];
        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[length] = 0;
        fixed (byte* pStr = buffer) SaveAddonConfig(pStr, a2, a3);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* pStr = name) SaveAddonConfig(pStr, a2, a3);
    }

    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    public string NameString
    {
        // Decodes as UTF-8 the bytes before the first zero.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => global::System.Text.Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            // Names over 31 UTF-8 bytes are rejected so that the zero byte still fits in 32; "Abc"
            // writes three bytes.
            if (global::System.Text.Encoding.UTF8.GetByteCount(value) > (32 - 1))
                InteropGenerator.Runtime.ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            var length = global::System.Text.Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            // The byte after the new name is set to zero, so reads stop at its end.
            AtkUnitBase._name[length] = 0;
        }
    }

    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
