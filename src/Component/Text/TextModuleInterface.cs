using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

using BRAVOMEXClientStructs.BRAVOMEX.Client.System.String;

using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Component.Text;

[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0x8)]
public unsafe partial struct TextModuleInterface {
    [MemberFunction("E8 ?? ?? ?? ?? 48 F7 7E")]
    public partial int EncodeMacro(CStringPointer input, Utf8String* output);
    public partial int EncodeMacro(CStringPointer input, Utf8String* output)
        => ((delegate* unmanaged<TextModuleInterface*, CStringPointer, Utf8String*, int>)Addresses.EncodeMacro.Value)((TextModuleInterface*)Unsafe.AsPointer(ref this), input, output);

    /// <summary>
    /// Call this with a .NET string to ensure proper encoding of special unicode chars.
    /// </summary>
    public unsafe int EncodeMacro(string input, Utf8String* output) {
        // The native API expects a null terminated string, so we need to ensure that the input ends with a null character
        var byteCount = Encoding.UTF8.GetByteCount(input);
        // Up to 511 bytes fit the 512-byte stack buffer with room for the terminator. For example,
        // 511 bytes put the null at index 511. Longer input gets a heap array one byte larger than
        // the encoded text.
        Span<byte> buffer = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        // This writes exactly byteCount bytes, so the terminator index below is the first byte
        // after the text.
        Encoding.UTF8.GetBytes(input.AsSpan(), buffer);
        buffer[byteCount] = (byte)'\0'; // Ensure null termination
        // The heap array must stay pinned while native code reads it. The pointer is valid only
        // inside this statement.
        fixed (byte* inputPtr = &buffer.GetPinnableReference())
            return EncodeMacro(inputPtr, output);
    }

    /// <summary>
    /// Call this with an already encoded string to ensure proper encoding of special unicode chars.
    /// </summary>
    public unsafe int EncodeMacro(ReadOnlySpan<byte> input, Utf8String* output) {
        // Nothing is appended here, so the caller's bytes must already end with a null byte. An
        // empty span pins as a null pointer.
        fixed (byte* inputPtr = &input.GetPinnableReference())
            return EncodeMacro(inputPtr, output);
    }

    [MemberFunction("E8 ?? ?? ?? ?? F6 87 ?? ?? ?? ?? ?? 0F 84 ?? ?? ?? ?? 48 8B 40 08")]
    public partial Utf8String* ProcessMacroCode(Utf8String* output, CStringPointer input);
    public partial Utf8String* ProcessMacroCode(Utf8String* output, CStringPointer input)
        => ((delegate* unmanaged<TextModuleInterface*, Utf8String*, CStringPointer, Utf8String*>)Addresses.ProcessMacroCode.Value)((TextModuleInterface*)Unsafe.AsPointer(ref this), output, input);

    /// <summary>
    /// Call this with a .NET string to ensure proper encoding of special unicode chars.
    /// </summary>
    public unsafe Utf8String* ProcessMacroCode(Utf8String* output, string input) {
        // The native API expects a null terminated string, so we need to ensure that the input ends with a null character
        var byteCount = Encoding.UTF8.GetByteCount(input);
        Span<byte> buffer = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(input.AsSpan(), buffer);
        buffer[byteCount] = (byte)'\0'; // Ensure null termination
        fixed (byte* inputPtr = &buffer.GetPinnableReference())
            return ProcessMacroCode(output, inputPtr);
    }

    /// <summary>
    /// Call this with an already encoded string to ensure proper encoding of special unicode chars.
    /// </summary>
    public unsafe Utf8String* ProcessMacroCode(Utf8String* output, ReadOnlySpan<byte> input) {
        // As with EncodeMacro, the span must already be null-terminated. An empty span passes a
        // null pointer.
        fixed (byte* inputPtr = &input.GetPinnableReference())
            return ProcessMacroCode(output, inputPtr);
    }

    public static class Addresses {
        public static readonly Address EncodeMacro = new("BRAVOMEXClientStructs.BRAVOMEX.Component.Text.TextModuleInterface.EncodeMacro", "E8 ?? ?? ?? ?? 48 F7 7E", [1], [9148860332863652072], [18446742974197924095], 0);
        public static readonly Address ProcessMacroCode = new("BRAVOMEXClientStructs.BRAVOMEX.Component.Text.TextModuleInterface.ProcessMacroCode", "E8 ?? ?? ?? ?? F6 87 ?? ?? ?? ?? ?? 0F 84 ?? ?? ?? ?? 48 8B 40 08 ?? ??", [1], [38269601716371688, 145199959375872, 9073307680768], [72056494526300415, 281470681743360, 281474976645120], 0);
    }
}
