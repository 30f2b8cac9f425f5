using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// A setting picked from a list of choices. A subclass fills the choices in Populate; the
/// setting is the index of the chosen entry.
/// </summary>
public abstract class EffectsDataSourceItemListParam : EffectsDataSourceItemParam
{
    protected ObservableCollection<string> m_items = new ObservableCollection<string>();
    protected int m_selectedIndex;

    protected EffectsDataSourceItemListParam(IEffectsDataSourceItem parent) : base(parent)
    {
    }

    /// <summary>
    /// A copy shares the choices of its source and takes its selection.
    /// </summary>
    protected EffectsDataSourceItemListParam(EffectsDataSourceItemListParam source) : base(source)
    {
        m_items = source.m_items;
        m_selectedIndex = source.m_selectedIndex;
    }

    public ObservableCollection<string> Items
    {
        get { return m_items; }
    }

    public int SelectedIndex
    {
        get { return m_selectedIndex; }
        set
        {
            if (m_selectedIndex != value)
            {
                m_selectedIndex = value;
                m_modified = true;
                OnPropertyChanged("SelectedIndex");
                m_parent.EndEdit(this);
            }
        }
    }

    /// <summary>
    /// Fills the choices.
    /// </summary>
    protected abstract void Populate();

    public override void SetFrom(EffectsDataSourceItemParam rhs)
    {
        var listParam = (EffectsDataSourceItemListParam)rhs;
        m_selectedIndex = listParam.m_selectedIndex;
        OnPropertyChanged("SelectedIndex");
    }
}
