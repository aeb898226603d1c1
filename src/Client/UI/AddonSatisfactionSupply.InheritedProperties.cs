/*
 * Exposes the base window's flags and state as properties of this struct, each reading or writing
 * the same-named member of the embedded AtkUnitBase. Nothing is cached or checked here, so each
 * get reflects the base at that moment and each set takes effect there directly. IsReady and
 * AtkValuesSpan have getters only; every other property shown can also be set.
 */
using System.Runtime.CompilerServices;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

public unsafe partial struct AddonSatisfactionSupply {
    /// <summary>
    /// Read-only here; whatever marks the window ready is kept in AtkUnitBase.
    /// </summary>
    public bool IsReady
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.IsReady;
    }

    /// <summary>
    /// Each Disable or Enable flag below maps one to one onto the base member of the same name.
    /// </summary>
    public bool DisableUserClose
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableUserClose;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableUserClose = value;
    }

    public bool DisableAddonConfig
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableAddonConfig;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableAddonConfig = value;
    }

    public bool EnableTextNodePopulation
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.EnableTextNodePopulation;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.EnableTextNodePopulation = value;
    }

    public bool EnableFilter
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.EnableFilter;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.EnableFilter = value;
    }

    public bool DisableUserScaling
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableUserScaling;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableUserScaling = value;
    }

    /// <summary>
    /// DepthLayer is a uint copied straight through, with no bounds applied here.
    /// </summary>
    public uint DepthLayer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DepthLayer;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DepthLayer = value;
    }

    /// <summary>
    /// Setting IsVisible writes only the base member from this wrapper; any linked update of the
    /// visibility states is up to the base property.
    /// </summary>
    public bool IsVisible
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.IsVisible;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.IsVisible = value;
    }

    /// <summary>
    /// No setter is offered; the span from the base is passed out unchanged.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.AtkValuesSpan;
    }

    /// <summary>
    /// VisibilityState and AppliedVisibilityState are forwarded separately, and setting one here
    /// leaves the other as it was unless the base property links them.
    /// </summary>
    public AtkUnitBaseVisibilityState VisibilityState
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.VisibilityState;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.VisibilityState = value;
    }

    public AtkUnitBaseVisibilityState AppliedVisibilityState
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.AppliedVisibilityState;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.AppliedVisibilityState = value;
    }

    /// <summary>
    /// LoadState accepts any enum value; no range or order check is made before it reaches the
    /// base.
    /// </summary>
    public AtkUnitBaseLoadState LoadState
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.LoadState;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.LoadState = value;
    }

    public bool DisableFocusability
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableFocusability;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableFocusability = value;
    }

    public bool DisableFocusOnShow
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableFocusOnShow;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableFocusOnShow = value;
    }

    /// <summary>
    /// WasLoadUldByNameCalled is writable, so code can set or clear it apart from any real load,
    /// and the LoadUldByName wrappers in this struct do not touch it themselves.
    /// </summary>
    public bool WasLoadUldByNameCalled
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.WasLoadUldByNameCalled;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.WasLoadUldByNameCalled = value;
    }

    public bool DisableHideTransition
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableHideTransition;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableHideTransition = value;
    }

    public bool DisableShowHideSoundEffects
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableShowHideSoundEffects;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableShowHideSoundEffects = value;
    }

    public bool EnableTitleBarContextMenu
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.EnableTitleBarContextMenu;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.EnableTitleBarContextMenu = value;
    }

    public bool DisableShowOnOpen
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableShowOnOpen;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableShowOnOpen = value;
    }
}
