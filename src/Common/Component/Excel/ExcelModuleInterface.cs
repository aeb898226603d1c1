using System;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Common.Component.Excel;

/// <summary>
/// Excel module.
/// </summary>
[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0x8)]
public unsafe partial struct ExcelModuleInterface {
    [FieldOffset(0x0)] public ExcelModuleInterfaceVirtualTable* VirtualTable;

    /// <summary>
    /// Gets a sheet by name.
    /// </summary>
    /// <param name="sheetName">The sheet's name, zero-terminated UTF-8.</param>
    /// <returns>A pointer to the sheet.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ExcelSheet* GetSheetByName(CStringPointer sheetName) => VirtualTable->GetSheetByName((ExcelModuleInterface*)Unsafe.AsPointer(ref this), sheetName);

    /// <summary>
    /// Loads a sheet by name.
    /// </summary>
    /// <param name="sheetName">The sheet's name, zero-terminated UTF-8.</param>
    /// <param name="a3">The <c>a3</c> parameter.</param>
    /// <param name="a4">The <c>a4</c> parameter.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void LoadSheet(CStringPointer sheetName, byte a3, byte a4) => VirtualTable->LoadSheet((ExcelModuleInterface*)Unsafe.AsPointer(ref this), sheetName, a3, a4);

    /// <summary>
    /// Gets a sheet by name.
    /// </summary>
    /// <param name="sheetName">The sheet's name.</param>
    /// <returns>A pointer to the sheet.</returns>
    public ExcelSheet* GetSheetByName(string sheetName) {
        var byteCount = Encoding.UTF8.GetByteCount(sheetName);
        // 512 bytes on the stack covers any name up to 511 UTF-8 bytes plus the terminating zero,
        // e.g. 511 bytes write indices 0..510 and the zero lands at 511; longer names get a heap
        // array of byteCount + 1.
        var buffer = byteCount <= 511
            ? stackalloc byte[512]
            : new byte[byteCount + 1];
        _ = Encoding.UTF8.GetBytes(sheetName, buffer);
        // The native lookup reads a zero-terminated string, so the byte right after the encoded
        // name must be zero.
        buffer[byteCount] = 0;
        fixed (byte* ptr = &buffer.GetPinnableReference()) {
            return this.GetSheetByName(ptr);
        }
    }

    /// <summary>
    /// Gets a sheet by name.
    /// </summary>
    /// <param name="sheetName">The sheet's name.</param>
    /// <returns>A pointer to the sheet.</returns>
    public ExcelSheet* GetSheetByName(ReadOnlySpan<byte> sheetName) {
        // No terminator is appended here, so the span must already end with a zero byte or the
        // native side reads past it.
        fixed (byte* ptr = &sheetName.GetPinnableReference()) {
            return this.GetSheetByName(ptr);
        }
    }

    /// <summary>
    /// Loads a sheet by name.
    /// </summary>
    /// <param name="sheetName">The sheet's name.</param>
    /// <param name="a3">The <c>a3</c> parameter.</param>
    /// <param name="a4">The <c>a4</c> parameter.</param>
    public void LoadSheet(string sheetName, byte a3 = 0, byte a4 = default) {
        var byteCount = Encoding.UTF8.GetByteCount(sheetName);
        var buffer = byteCount <= 511
            ? stackalloc byte[512]
            : new byte[byteCount + 1];
        _ = Encoding.UTF8.GetBytes(sheetName, buffer);
        buffer[byteCount] = 0;
        fixed (byte* ptr = &buffer.GetPinnableReference()) {
            this.LoadSheet(ptr, a3, a4);
        }
    }

    /// <summary>
    /// Loads a sheet by name.
    /// </summary>
    /// <param name="sheetName">The sheet's name.</param>
    /// <param name="a3">The <c>a3</c> parameter.</param>
    /// <param name="a4">The <c>a4</c> parameter.</param>
    public void LoadSheet(ReadOnlySpan<byte> sheetName, byte a3 = 0, byte a4 = default) {
        // As with the lookup overload, the caller's span must already carry its own terminating
        // zero.
        fixed (byte* ptr = &sheetName.GetPinnableReference()) {
            this.LoadSheet(ptr, a3, a4);
        }
    }
}

/// <summary>The game's virtual table of ExcelModuleInterface; the game fills the slots.</summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct ExcelModuleInterfaceVirtualTable {
    [FieldOffset(0x0)] public delegate* unmanaged<ExcelModuleInterface*, CStringPointer, ExcelSheet*> GetSheetByName;
    [FieldOffset(0x8)] public delegate* unmanaged<ExcelModuleInterface*, CStringPointer, byte, byte, void> LoadSheet;
}
