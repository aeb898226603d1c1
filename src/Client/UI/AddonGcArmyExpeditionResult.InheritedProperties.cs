using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

public unsafe partial struct AddonGcArmyExpeditionResult {
    /// <summary>
    /// Read-only here: the base window decides readiness and this wrapper only reports it.
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;

    public bool DisableUserClose {
        get => AtkUnitBase.DisableUserClose;
        set => AtkUnitBase.DisableUserClose = value;
    }

    public bool DisableAddonConfig {
        get => AtkUnitBase.DisableAddonConfig;
        set => AtkUnitBase.DisableAddonConfig = value;
    }

    public bool EnableTextNodePopulation {
        get => AtkUnitBase.EnableTextNodePopulation;
        set => AtkUnitBase.EnableTextNodePopulation = value;
    }

    public bool EnableFilter {
        get => AtkUnitBase.EnableFilter;
        set => AtkUnitBase.EnableFilter = value;
    }

    public bool DisableUserScaling {
        get => AtkUnitBase.DisableUserScaling;
        set => AtkUnitBase.DisableUserScaling = value;
    }

    public uint DepthLayer {
        get => AtkUnitBase.DepthLayer;
        set => AtkUnitBase.DepthLayer = value;
    }

    public bool IsVisible {
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    public AtkUnitBaseVisibilityState VisibilityState {
        get => AtkUnitBase.VisibilityState;
        set => AtkUnitBase.VisibilityState = value;
    }

    public AtkUnitBaseVisibilityState AppliedVisibilityState {
        get => AtkUnitBase.AppliedVisibilityState;
        set => AtkUnitBase.AppliedVisibilityState = value;
    }

    public AtkUnitBaseLoadState LoadState {
        get => AtkUnitBase.LoadState;
        set => AtkUnitBase.LoadState = value;
    }

    public bool DisableFocusability {
        get => AtkUnitBase.DisableFocusability;
        set => AtkUnitBase.DisableFocusability = value;
    }

    public bool DisableFocusOnShow {
        get => AtkUnitBase.DisableFocusOnShow;
        set => AtkUnitBase.DisableFocusOnShow = value;
    }

    public bool WasLoadUldByNameCalled {
        get => AtkUnitBase.WasLoadUldByNameCalled;
        set => AtkUnitBase.WasLoadUldByNameCalled = value;
    }

    public bool DisableHideTransition {
        get => AtkUnitBase.DisableHideTransition;
        set => AtkUnitBase.DisableHideTransition = value;
    }

    public bool DisableShowHideSoundEffects {
        get => AtkUnitBase.DisableShowHideSoundEffects;
        set => AtkUnitBase.DisableShowHideSoundEffects = value;
    }

    public bool EnableTitleBarContextMenu {
        get => AtkUnitBase.EnableTitleBarContextMenu;
        set => AtkUnitBase.EnableTitleBarContextMenu = value;
    }

    public bool DisableShowOnOpen {
        get => AtkUnitBase.DisableShowOnOpen;
        set => AtkUnitBase.DisableShowOnOpen = value;
    }

    /// <summary>
    /// Up to 511 UTF-8 bytes fit the 512-byte stack buffer with one byte left for the terminator.
    /// Longer names get a heap array of byteCount + 1. For example, "abc" is 3 bytes, so byte 3 of
    /// the stack buffer becomes 0, and a 600-byte name gets a 601-byte array.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6) {
        // A null name throws ArgumentNullException here, before any buffer is made.
        var byteCount = Encoding.UTF8.GetByteCount(name);
        var span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        // The native side reads up to a zero byte, so the terminator must sit right after the
        // encoded bytes.
        span[byteCount] = 0x00;
        // Pinning keeps a heap-allocated buffer from moving while the native call holds its
        // address.
        fixed (byte* pStr = &span.GetPinnableReference()) {
            return LoadUldByName(pStr, a3, a4);
        }
    }

    /// <summary>
    /// No terminator is added here. The span must already end with a zero byte, and it stays pinned
    /// only for the length of the call.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        fixed (byte* pStr = &name.GetPinnableReference()) {
            return LoadUldByName(pStr, a3, a4);
        }
    }

    /// <summary>
    /// Same buffer rule as the string overload of LoadUldByName: a stack buffer up to 511 bytes, a
    /// heap buffer beyond that.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad) {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        var span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteCount] = 0x00;
        fixed (byte* pStr = &span.GetPinnableReference()) {
            return LoadAddonConfig(outWidth, outHeight, pStr, isInitialLoad);
        }
    }

    /// <summary>
    /// The span is passed as is, so it must already carry its own zero terminator.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad) {
        fixed (byte* pStr = &name.GetPinnableReference()) {
            return LoadAddonConfig(outWidth, outHeight, pStr, isInitialLoad);
        }
    }

    /// <summary>
    /// Same buffer rule as the other string overloads.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3) {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        var span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteCount] = 0x00;
        fixed (byte* pStr = &span.GetPinnableReference()) {
            SaveAddonConfig(pStr, a2, a3);
        }
    }

    /// <summary>
    /// The caller's span must already be zero-terminated, because nothing is appended.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3) {
        fixed (byte* pStr = &name.GetPinnableReference()) {
            SaveAddonConfig(pStr, a2, a3);
        }
    }

    /// <summary>
    /// Contains the NUL-terminated string set to the name of this AtkUnitBase.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    /// <summary>
    /// Gets or sets a string set to the name of this <see cref="AtkUnitBase"/>.
    /// </summary>
    /// <value>
    /// UTF-8 string up to 31 characters (32 including terminating null).
    /// </value>
    /// <remarks>
    /// No NUL-terminator needed; set to string.Empty for empty string.
    /// </remarks>
    /// <exception cref="ArgumentException">Thrown when setting a value that would require the string buffer to be larger than 32 bytes.</exception>
    public string NameString {
        // Reads up to the first zero byte, which the setter writes right after the name.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set {
            // The limit of 31 leaves one byte for the terminator, and it counts UTF-8 bytes rather
            // than characters. Sixteen two-byte characters make 32 bytes and are rejected.
            if (Encoding.UTF8.GetByteCount(value) > 31) ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            // The byte right after the new name is zeroed, so the tail of a longer earlier name is
            // not read back.
            AtkUnitBase._name[Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name)] = 0x00;
        }
    }

    /// <summary>
    /// Gets a field required to allow the moving of two nodes with a draggable title.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    /// <summary>
    /// Gets two additional nodes that can receive focus.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// Gets an array of <see cref="OperationGuide"/>.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
