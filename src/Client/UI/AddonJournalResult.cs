/*
 * Exposes a fixed 672-byte struct for the addon registered as JournalResult, whose only declared
 * field is an AtkUnitBase at offset zero, so a pointer to this struct and a pointer to that base
 * address the same memory. Most members are one-line forwarders that pass their arguments straight
 * to that embedded base, so callers can use its operations without casting. The string and
 * byte-span overloads turn a managed name into a pinned, zero-terminated buffer and hand its
 * address to the pointer-taking forwarders. NameString reads and writes the base's fixed name
 * buffer as UTF-8, bounded by its zero terminator.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

// Addon size: 672

[StructLayout(LayoutKind.Explicit, Size = 672)]
[GenerateInterop(false)]
[Addon("JournalResult")]
public unsafe partial struct AddonJournalResult {
  /// <summary>
  /// Placed at offset zero so this struct begins with the full base layout, and code holding an
  /// AtkUnitBase pointer for this addon can reinterpret it as this type. Inside the struct's
  /// instance members this field is reached through the instance itself, so calls and property sets
  /// act on the live memory rather than on a copy.
  /// </summary>
  [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

  /// <summary>
  /// Static, so it reads no instance state and simply makes the call available under this type's
  /// name.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();
  /// <summary>
  /// AggressiveInlining asks the JIT to fold each of these one-line forwarders into the caller, so
  /// calling through this type normally costs no more than calling the base directly.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public void Destructor() => AtkUnitBase.Destructor();
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScale() => AtkUnitBase.GetScale();
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentButton* GetComponentButtonById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
  /// <summary>
  /// Pointer form of the name. The string and span overloads further down reach this method after
  /// building or pinning a zero-terminated buffer, and a3 and a4 keep their defaults of 0 and 6
  /// unless given.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);
  /// <summary>
  /// outWidth and outHeight go to the base untouched, so whatever the base writes lands in the
  /// caller's storage.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

  public bool IsReady => AtkUnitBase.IsReady;
  /// <summary>
  /// Each property below reads and writes the embedded base directly, so a set here changes the
  /// addon's state at once and this struct keeps no cached copy.
  /// </summary>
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
  /// Encodes to UTF-8 and appends a zero byte before passing the address on. A name of up to 511
  /// encoded bytes fits the 512-byte stack buffer with room for the terminator. A longer one gets a
  /// heap array of exactly byteCount + 1: a 600-byte name allocates 601 bytes and puts the zero at
  /// index 600.
  /// </summary>
  public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6) {
    var nameByteCount = Encoding.UTF8.GetByteCount(name);
    Span<byte> buffer = nameByteCount <= 511 ? stackalloc byte[512] : new byte[nameByteCount + 1];
    Encoding.UTF8.GetBytes(name, buffer);
    // GetBytes writes only the encoded bytes, so the terminator is set explicitly right after
    // them.
    buffer[nameByteCount] = 0;
    // The buffer stays pinned only for this block, so the address is valid only while the call
    // runs.
    fixed (byte* namePtr = &buffer.GetPinnableReference()) {
      return LoadUldByName(namePtr, a3, a4);
    }
  }

  /// <summary>
  /// Passes the span's address without adding a terminator, so the bytes must already end in a zero
  /// byte, such as a UTF-8 literal with an explicit \0. An empty span pins to a null pointer.
  /// </summary>
  public bool LoadUldByName(scoped ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
    fixed (byte* namePtr = &name.GetPinnableReference()) {
      return LoadUldByName(namePtr, a3, a4);
    }
  }

  /// <summary>
  /// Same conversion as the string LoadUldByName: a stack buffer for up to 511 bytes, the heap
  /// beyond that, and a zero appended. The size pointers pass through as given.
  /// </summary>
  public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad) {
    var nameByteCount = Encoding.UTF8.GetByteCount(name);
    Span<byte> buffer = nameByteCount <= 511 ? stackalloc byte[512] : new byte[nameByteCount + 1];
    Encoding.UTF8.GetBytes(name, buffer);
    buffer[nameByteCount] = 0;
    fixed (byte* namePtr = &buffer.GetPinnableReference()) {
      return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
    }
  }

  /// <summary>
  /// Same rule as the span LoadUldByName overload: the caller supplies the terminator.
  /// </summary>
  public bool LoadAddonConfig(short* outWidth, short* outHeight, scoped ReadOnlySpan<byte> name, bool isInitialLoad) {
    fixed (byte* namePtr = &name.GetPinnableReference()) {
      return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
    }
  }

  /// <summary>
  /// Same encoding path as the other string overloads, while a2 and a3 pass through unchanged.
  /// </summary>
  public void SaveAddonConfig(string name, bool a2, bool a3) {
    var nameByteCount = Encoding.UTF8.GetByteCount(name);
    Span<byte> buffer = nameByteCount <= 511 ? stackalloc byte[512] : new byte[nameByteCount + 1];
    Encoding.UTF8.GetBytes(name, buffer);
    buffer[nameByteCount] = 0;
    fixed (byte* namePtr = &buffer.GetPinnableReference()) {
      SaveAddonConfig(namePtr, a2, a3);
    }
  }

  /// <summary>
  /// No terminator is added here either, so the span must already contain one.
  /// </summary>
  public void SaveAddonConfig(scoped ReadOnlySpan<byte> name, bool a2, bool a3) {
    fixed (byte* namePtr = &name.GetPinnableReference()) {
      SaveAddonConfig(namePtr, a2, a3);
    }
  }

  /// <summary>
  /// UnscopedRef lets the span point into this struct's own storage. It is valid only while the
  /// struct stays at that address.
  /// Returns a view into this instance's memory, which is valid only as long as the instance
  /// itself.
  /// </summary>
  [UnscopedRef]
  public Span<byte> Name => AtkUnitBase._name;
  /// <summary>
  /// Both the getter and the setter treat Name as a 32-byte, zero-terminated UTF-8 buffer that
  /// lives inside the base.
  /// </summary>
  public string NameString {
    get {
      // Decodes only up to the first zero byte, with the field pinned during the scan.
      // Decodes bytes up to the first zero in the name buffer, so at least one zero must stay inside
      // it.
      fixed (byte* ptr = Name)
        return Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated(ptr));
    }
    set {
      // The 0x1F limit keeps the last of the 32 bytes for the terminator. UTF-8 byte count
      // is what matters: a 20-character name using two-byte characters needs 40 bytes and
      // throws.
      // At most 31 encoded bytes are allowed so that index 31 can hold the terminator. For
      // example, a 31-byte name is accepted and a 32-byte name throws. The 32 passed is the full
      // buffer size.
      if (Encoding.UTF8.GetByteCount(value) > 0x1F)
        ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 0x20);
      // Writes straight into the struct's memory through the span. After the length check, written
      // is at most 31.
      var written = Encoding.UTF8.GetBytes(value.AsSpan(), Name);
      // Ends the new name right after its bytes, and leftovers from a longer earlier name stay
      // beyond this zero, where the getter never reads them. For example, replacing a 10-byte name
      // with a 4-byte one puts the zero at index 4, while indexes 5 to 9 keep the old bytes.
      Name[written] = 0;
      // Also forces the final byte to zero, so the buffer keeps a terminator at its end whatever
      // the earlier bytes hold.
      Name[0x1F] = 0;
    }
  }
  /// <summary>
  /// Same UnscopedRef lifetime rule as Name. The span aliases the base's inline array of node
  /// pointers, so writing an element changes the addon directly.
  /// </summary>
  [UnscopedRef]
  public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;
  /// <summary>
  /// Aliases the base's focusable-node pointer array in place, with the same lifetime limit.
  /// </summary>
  [UnscopedRef]
  public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;
  /// <summary>
  /// Aliases the base's inline OperationGuide entries. Edits made here change the same entries that
  /// SetOperationGuide and ClearOperationGuide act on through the base.
  /// </summary>
  [UnscopedRef]
  public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
