/*
 * Holds one settable text value behind a virtual property that subclasses can override.
 */
namespace Velmelia.Interop.Persona.Data;

public class LayerChannel
{
	private string m_Text;

	public virtual string Text
	{
		get
		{
			return m_Text;
		}
		set
		{
			m_Text = value;
		}
	}
}
