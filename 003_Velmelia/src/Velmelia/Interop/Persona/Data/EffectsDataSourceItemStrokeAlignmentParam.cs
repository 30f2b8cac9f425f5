/*
 * Holds a list setting whose entries are the names the owning data source gives each LineAlign
 * value. Populate is called only by the parent constructor; the copy constructor does not call it.
 */
using System;
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data;

public partial class EffectsDataSourceItemStrokeAlignmentParam : EffectsDataSourceItemListParam
{
    public EffectsDataSourceItemStrokeAlignmentParam(IEffectsDataSourceItem parent) : base(parent)
    {
        Populate();
    }

    public EffectsDataSourceItemStrokeAlignmentParam(EffectsDataSourceItemStrokeAlignmentParam source) : base(source)
    {
    }

    public override object Clone()
    {
        return new EffectsDataSourceItemStrokeAlignmentParam(this);
    }

    /// <summary>
    /// The alignments in the order of their values, each named as the data source's
    /// StrokeAlignments name it.
    /// </summary>
    protected override void Populate()
    {
        // The parent is cast to EffectsDataSourceItemBase to reach the data source. A parent of
        // another type throws InvalidCastException, and a LineAlign value missing from the
        // dictionary throws KeyNotFoundException.
        IReadOnlyDictionary<LineAlign, string> texts = ((EffectsDataSourceItemBase)m_parent).Parent.StrokeAlignments;
        foreach (LineAlign align in Enum.GetValues<LineAlign>())
        {
            m_items.Add(texts[align]);
        }
    }

    internal override unsafe void UpdateWithEffect(EffectHandle* effect)
    {
        m_parent.UpdateWithEffect(effect, this);
    }
}
