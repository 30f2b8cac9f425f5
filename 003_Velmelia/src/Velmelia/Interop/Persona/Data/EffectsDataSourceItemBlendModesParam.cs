/*
 * Holds the blend mode chosen for an effect, plus an optional highlighted mode used for live
 * preview. Setting CurrentBlendMode only stores it and raises a change. Setting
 * HighlightedBlendMode also drives the parent: a value runs a preview edit through EndEdit, and
 * null clears the previews. IsPreview is true only while that preview edit runs, so the parent can
 * tell it apart from a committed edit.
 */
using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data;

public class EffectsDataSourceItemBlendModesParam : EffectsDataSourceItemParam
{
    private bool           m_isPreview;
    private Persona.RasterBlendMode m_currentBlendMode;
    private Persona.RasterBlendMode? m_highlightedBlendMode;

    public EffectsDataSourceItemBlendModesParam(IEffectsDataSourceItem parent) : base(parent)
    {
    }

    /// <summary>
    /// The copy takes only the current mode, so the highlight and the preview flag start at their
    /// defaults.
    /// </summary>
    public EffectsDataSourceItemBlendModesParam(EffectsDataSourceItemBlendModesParam source) : base(source)
    {
        m_currentBlendMode = source.m_currentBlendMode;
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemBlendModesParam(this);
    }

    public bool IsPreview
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => m_isPreview;
    }

    public Persona.RasterBlendMode CurrentBlendMode
    {
        get => m_currentBlendMode;
        set
        {
            m_currentBlendMode = value;
            OnPropertyChanged(nameof(CurrentBlendMode));
        }
    }

    public Persona.RasterBlendMode? HighlightedBlendMode
    {
        get => m_highlightedBlendMode;
        set
        {
            m_highlightedBlendMode = value;
            OnPropertyChanged(nameof(HighlightedBlendMode));
            // This runs after the change notice, so listeners already see the new highlight when
            // the preview edit or clearing starts.
            OnHighlightedBlendModeChanged();
        }
    }

    public override void SetFrom(EffectsDataSourceItemParam rhs)
    {
        EffectsDataSourceItemBlendModesParam cbmdsi = (EffectsDataSourceItemBlendModesParam)rhs;

        m_currentBlendMode = cbmdsi.m_currentBlendMode;
        OnPropertyChanged(nameof(CurrentBlendMode));
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }

    private void OnHighlightedBlendModeChanged()
    {
        if (m_highlightedBlendMode.HasValue)
        {
            // The flag is raised only around EndEdit, so code reading IsPreview during that call
            // sees true, and it reads false again once the call returns.
            m_isPreview = true;
            m_parent.EndEdit(this);
            m_isPreview = false;
        }
        else
        {
            m_parent.ClearPreviews();
        }
        
        // Keeps this object reachable until the parent calls above have finished.
        GC.KeepAlive(this);
    }
}
