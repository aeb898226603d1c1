// ReSharper disable InconsistentNaming
// ReSharper disable CheckNamespace
// ReSharper disable NotAccessedField.Global
// ReSharper disable RedundantNameQualifier
// ReSharper disable UnusedAutoPropertyAccessor.Global
// ReSharper disable UnusedRawEnumMember
// ReSharper disable MemberCanBePrivate.Global
// ReSharper disable UnusedMember.Global
// ReSharper disable LocalVariableHidesMember
// ReSharper disable InterpolatedStringExpressionIsNotIFormattable
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

/// <summary>
/// Original Size 12496
/// </summary>
[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0x30D0)]
[Addon("Macro")]
public unsafe partial struct AddonMacro {
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;
    [FieldOffset(0x238), FixedSizeArray] internal FixedSizeArray2<Pointer<AtkComponentDragDrop>> _dragDropComponent;
    [FieldOffset(0x248), FixedSizeArray] internal FixedSizeArray2<int> _macroSetIcon;
    [FieldOffset(0x250), FixedSizeArray] internal FixedSizeArray2<bool> _macroCreated;
    [FieldOffset(0x258), FixedSizeArray] internal FixedSizeArray2<BRAVOMEXClientStructs.BRAVOMEX.Client.System.String.Utf8String> _macroName;

    /// <summary>
    /// These spans view this struct's own memory rather than copies. UnscopedRef lets them be
    /// returned, and they are only valid while this struct stays at the same address. Every other
    /// member passes through to the embedded AtkUnitBase.
    /// Array of drag and drop components used for macro icons
    /// </summary>
    [UnscopedRef] public Span<Pointer<AtkComponentDragDrop>> DragDropComponent => _dragDropComponent;
    
    /// <summary>
    /// Array of icon ids used to save/restore macro icons
    /// </summary>
    [UnscopedRef] public Span<Int32> MacroSetIcon => _macroSetIcon;
    
    /// <summary>
    /// Array of macro names
    /// </summary>
    [UnscopedRef] public Span<BRAVOMEXClientStructs.BRAVOMEX.Client.System.String.Utf8String> MacroName => _macroName;
    
    /// <summary>
    /// Array of bools indicating whether a macro has been created
    /// </summary>
    [UnscopedRef] public Span<Boolean> MacroCreated => _macroCreated;
    
    // see also AtkUnitBase
    /// <summary>
    /// Gets the global UI scale.
    /// </summary>
    public static Single GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();
    
    /// <summary>
    /// Handles window and attached data deconstruction
    /// </summary>
    public void Destructor() => AtkUnitBase.Destructor();
    
    /// <summary>
    /// This method returns the scale of the AtkUnitBase.
    /// </summary>
    public Single GetScale() => AtkUnitBase.GetScale();
    
    /// <summary>
    /// Sets the size of the AtkUnitBase.
    /// </summary>
    public void SetSize(UInt16 width, UInt16 height) => AtkUnitBase.SetSize(width, height);
    
    /// <summary>
    /// Gets the width of the AtkUnitBase.
    /// </summary>
    public Single GetScaledWidth(Boolean getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);
    
    /// <summary>
    /// Gets the height of the AtkUnitBase.
    /// </summary>
    public Single GetScaledHeight(Boolean getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);
    
    /// <summary>
    /// Returns a Pointer to the node with a provided Id
    /// </summary>
    public AtkResNode* GetNodeById(UInt32 nodeId) => AtkUnitBase.GetNodeById(nodeId);
    
    /// <summary>
    /// Returns a Pointer to the text node with a provided Id
    /// </summary>
    public AtkTextNode* GetTextNodeById(UInt32 nodeId) => AtkUnitBase.GetTextNodeById(nodeId);
    
    /// <summary>
    /// Returns a Pointer to the image node with a provided Id
    /// </summary>
    public AtkImageNode* GetImageNodeById(UInt32 nodeId) => AtkUnitBase.GetImageNodeById(nodeId);
    
    /// <summary>
    /// Returns a Pointer to the AtkComponentButton with a provided node id
    /// </summary>
    public AtkComponentButton* GetComponentButtonById(UInt32 nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);
    
    /// <summary>
    /// Returns a Pointer to the AtkComponentList with a provided node id
    /// </summary>
    public AtkComponentList* GetComponentListById(UInt32 nodeId) => AtkUnitBase.GetComponentListById(nodeId);
    
    /// <summary>
    /// Returns a Pointer to the AtkComponentBase with a provided node id
    /// </summary>
    public AtkComponentBase* GetComponentByNodeId(UInt32 nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);
    
    /// <summary>
    /// Formats a given param into AtkValues and fires the callback method.
    /// </summary>
    public Boolean FireCallbackInt(Int32 callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);
    
    /// <summary>
    /// Fires a callback method with a list of atk values.
    /// </summary>
    public Boolean FireCallback(UInt32 valueCount, AtkValue* values, Boolean close = false) => AtkUnitBase.FireCallback(valueCount, values, close);
    
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, UInt32 valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);
    
    /// <summary>
    /// Updates the collision node list.
    /// </summary>
    public void UpdateCollisionNodeList(Boolean clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    
    /// <summary>
    /// Adds a node to the collision node list.
    /// </summary>
    public Boolean SetFocusNode(AtkResNode* node, Boolean setCursorFocusNode = false, UInt32 focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);
    
    public void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);
    
    /// <summary>
    /// Subscribes to receive atk array data event
    /// </summary>
    public void SubscribeAtkArrayData(Byte arrayType, Byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    
    /// <summary>
    /// Unsubscribes from receiving atk array data event
    /// </summary>
    public void UnsubscribeAtkArrayData(Byte arrayType, Byte arrayIndex, Boolean clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    
    /// <summary>
    /// Loads the addon by name using a byte array.
    /// </summary>
    public Boolean LoadUldByName(CStringPointer name, Byte a3 = 0, UInt32 a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);
    
    public Boolean LoadUldByName(String name, Byte a3 = 0, UInt32 a4 = 6) {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // Names under 0x200 (512) UTF-8 bytes get a stack buffer; longer ones go on the heap so a
        // large string cannot overflow the stack. The extra byte holds the terminator: "Macro" is
        // 5 bytes, so the buffer is 6.
        Span<byte> nameBytes = byteCount < 0x200 ? stackalloc byte[byteCount + 1] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name, nameBytes);
        // The callee receives only a pointer and reads up to the first zero byte, so this
        // terminator must be written before pinning.
        nameBytes[byteCount] = 0;
        // The buffer always has at least one byte, so the pinned pointer is never null, even for
        // an empty name.
        fixed (byte* namePtr = &MemoryMarshal.GetReference(nameBytes)) {
            return LoadUldByName(namePtr, a3, a4);
        }
    }
    
    /// <summary>
    /// Loads the addon by name using a byte span.
    /// </summary>
    public unsafe Boolean LoadUldByName(ReadOnlySpan<byte> name, Byte a3 = 0, UInt32 a4 = 6) {
        // Pins the span only while the call runs and passes its address without a length. An empty
        // span yields a null pointer.
        // No terminator is added here, so the span must already end with a zero byte. An empty
        // span pins to a null pointer.
        fixed (byte* pName = name) {
            return LoadUldByName(pName, a3, a4);
        }
    }
    
    /// <summary>
    /// Returns if the addon is fully loaded
    /// </summary>
    public Boolean IsReady { get => AtkUnitBase.IsReady; }
    
    public Boolean DisableUserClose { get => AtkUnitBase.DisableUserClose; set => AtkUnitBase.DisableUserClose = value; }
    
    public Boolean DisableAddonConfig { get => AtkUnitBase.DisableAddonConfig; set => AtkUnitBase.DisableAddonConfig = value; }
    
    public Boolean EnableTextNodePopulation { get => AtkUnitBase.EnableTextNodePopulation; set => AtkUnitBase.EnableTextNodePopulation = value; }
    
    public Boolean EnableFilter { get => AtkUnitBase.EnableFilter; set => AtkUnitBase.EnableFilter = value; }
    
    public Boolean DisableUserScaling { get => AtkUnitBase.DisableUserScaling; set => AtkUnitBase.DisableUserScaling = value; }
    
    /// <summary>
    /// Returns the current depth layer
    /// </summary>
    public UInt32 DepthLayer { get => AtkUnitBase.DepthLayer; set => AtkUnitBase.DepthLayer = value; }
    
    /// <summary>
    /// Gets or sets if the addon should be marked as visible
    /// </summary>
    public Boolean IsVisible {
        // Visibility belongs to the base window; nothing is cached here.
        get => AtkUnitBase.IsVisible;
        // Writes through to the base window.
        set => AtkUnitBase.IsVisible = value;
    }
    
    // EXPOSED FIELD FROM ATKUNITBASE
    public BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBaseVisibilityState VisibilityState { get => AtkUnitBase.VisibilityState; set => AtkUnitBase.VisibilityState = value; }
    
    // EXPOSED FIELD FROM ATKUNITBASE
    public BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBaseVisibilityState AppliedVisibilityState { get => AtkUnitBase.AppliedVisibilityState; set => AtkUnitBase.AppliedVisibilityState = value; }
    
    // EXPOSED FIELD FROM ATKUNITBASE
    public BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBaseLoadState LoadState { get => AtkUnitBase.LoadState; set => AtkUnitBase.LoadState = value; }
    
    /// <summary>
    /// Sets the open transition animation for this addon
    /// </summary>
    public void SetOpenTransition(Single duration, Int16 offsetX, Int16 offsetY, Single scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    
    /// <summary>
    /// Sets the close transition animation for this addon
    /// </summary>
    public void SetCloseTransition(Single duration, Int16 offsetX, Int16 offsetY, Single scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    
    /// <summary>
    /// Sets the atk values of the addon
    /// </summary>
    public Boolean SetAtkValues(UInt32 valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);
    
    /// <summary>
    /// This span covers the base window's value array, so edits through it change those values
    /// directly.
    /// Gets an AtkValue formatted as a span
    /// </summary>
    public Span<AtkValue> AtkValuesSpan { get => AtkUnitBase.AtkValuesSpan; }
    
    /// <summary>
    /// Moves the addon
    /// </summary>
    public Boolean MoveDelta(Int16* xDelta, Int16* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);
    
    /// <summary>
    /// Checks if the AtkUnitBase contains a node with a given node pointer.
    /// </summary>
    public Boolean ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);
    
    public Boolean DisableFocusability { get => AtkUnitBase.DisableFocusability; set => AtkUnitBase.DisableFocusability = value; }
    
    public Boolean DisableFocusOnShow { get => AtkUnitBase.DisableFocusOnShow; set => AtkUnitBase.DisableFocusOnShow = value; }
    
    public Boolean WasLoadUldByNameCalled { get => AtkUnitBase.WasLoadUldByNameCalled; set => AtkUnitBase.WasLoadUldByNameCalled = value; }
    
    public Boolean DisableHideTransition { get => AtkUnitBase.DisableHideTransition; set => AtkUnitBase.DisableHideTransition = value; }

    /// <summary>
    /// This span points straight into the base window's inline name buffer, so writes through it
    /// change the window's name in place.
    /// Gets the name of the addon. Fixed length of 32 characters.
    /// </summary>
    [UnscopedRef] public Span<Byte> Name => AtkUnitBase._name;
    
    /// <summary>
    /// Gets or sets the name of the addon.
    /// </summary>
    public String NameString {
        // Decodes the bytes before the first zero as UTF-8; the zero itself is excluded from the
        // string.
        get {
            var nameBytes = Name;
            // With no zero byte, the whole buffer is treated as the name.
            var length = nameBytes.IndexOf((byte)0);
            return Encoding.UTF8.GetString(length < 0 ? nameBytes : nameBytes[..length]);
        }
        // The check must run before encoding: a 32-byte value would fit the span but leave no
        // index free for the terminator.
        set {
            // The name buffer is 32 bytes, so at most 31 bytes of text fit, with the last byte
            // kept for the terminator.
            // Counts UTF-8 bytes, not characters, and allows 31 so one byte of the 32-byte field
            // stays free for the terminator. Five three-byte characters (15 bytes) pass, while
            // eleven (33 bytes) do not. A null value fails here, before the field is touched.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            // Clearing first zeroes any leftover bytes from a longer previous name, so the getter
            // stops at the end of the new one.
            Name.Clear();
            Encoding.UTF8.GetBytes(value, Name);
            // The terminator is always written in the last slot, whatever the encoder left there.
            Name[31] = 0;
        }
    }
    
    /// <summary>
    /// This span covers the base window's own node array, so writes go straight to the window.
    /// </summary>
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;
    
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;
    
    /// <summary>
    /// Returns a span of Operation Guides. Fixed length of 5.
    /// </summary>
    [UnscopedRef] public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
    
    public Boolean SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);
    
    public Boolean SetOperationGuideEx(UInt32 addonTransientId, OperationGuidePoint relativePoint, Int32 index, OperationGuidePoint point, Int16 offsetX, Int16 offsetY) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);
    
    public Boolean ClearOperationGuide(Int32 index) => AtkUnitBase.ClearOperationGuide(index);
    
    public Boolean LoadAddonConfig(Int16* outWidth, Int16* outHeight, CStringPointer name, Boolean isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);
    
    /// <summary>
    /// This converts the name to a zero-terminated UTF-8 buffer in the same way as the string
    /// overload of LoadUldByName.
    /// </summary>
    public Boolean LoadAddonConfig(Int16* outWidth, Int16* outHeight, String name, Boolean isInitialLoad) {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> nameBytes = byteCount < 0x200 ? stackalloc byte[byteCount + 1] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name, nameBytes);
        nameBytes[byteCount] = 0;
        fixed (byte* namePtr = &MemoryMarshal.GetReference(nameBytes)) {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }
    
    /// <summary>
    /// As with LoadUldByName, the caller must supply the zero terminator at the end of the span.
    /// </summary>
    public unsafe Boolean LoadAddonConfig(Int16* outWidth, Int16* outHeight, ReadOnlySpan<byte> name, Boolean isInitialLoad) {
        fixed (byte* pName = name) {
            return LoadAddonConfig(outWidth, outHeight, pName, isInitialLoad);
        }
    }
    
    public void SaveAddonConfig(CStringPointer name, Boolean a2, Boolean a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);
    
    // EXPOSED FIELD FROM ATKUNITBASE
    public Boolean DisableShowHideSoundEffects { get => AtkUnitBase.DisableShowHideSoundEffects; set => AtkUnitBase.DisableShowHideSoundEffects = value; }
    
    /// <summary>
    /// This converts the name to a zero-terminated UTF-8 buffer in the same way as the string
    /// overload of LoadUldByName.
    /// </summary>
    public void SaveAddonConfig(String name, Boolean a2, Boolean a3) {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> nameBytes = byteCount < 0x200 ? stackalloc byte[byteCount + 1] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name, nameBytes);
        nameBytes[byteCount] = 0;
        fixed (byte* namePtr = &MemoryMarshal.GetReference(nameBytes)) {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }
    
    /// <summary>
    /// The span must already end in a zero byte, because it is passed through unchanged as a C
    /// string.
    /// </summary>
    public unsafe void SaveAddonConfig(ReadOnlySpan<byte> name, Boolean a2, Boolean a3) {
        fixed (byte* pName = name) {
            SaveAddonConfig(pName, a2, a3);
        }
    }
    
    // EXPOSED FIELD FROM ATKUNITBASE
    public Boolean EnableTitleBarContextMenu { get => AtkUnitBase.EnableTitleBarContextMenu; set => AtkUnitBase.EnableTitleBarContextMenu = value; }
    
    // EXPOSED FIELD FROM ATKUNITBASE
    public Boolean DisableShowOnOpen { get => AtkUnitBase.DisableShowOnOpen; set => AtkUnitBase.DisableShowOnOpen = value; }
    
    /// <summary>
    /// Returns a Pointer to the AtkComponentNode with a provided node id
    /// </summary>
    public AtkComponentNode* GetComponentNodeById(UInt32 nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);
}
