using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// A combobox item which has a text value and a text unit value.
	/// </summary>
	public class TextUnitItem
	{
		/// <summary>
		/// Text is always set by the constructors; Value stays null when the single-argument
		/// constructor is used.
		/// </summary>
		public virtual string Text {set; get;}


		public virtual UnitValue Value { set; get; }

		public TextUnitItem(string text)
		{
			Text = text;
		}

		public TextUnitItem(string text, UnitValue value)
		{
			Text = text;
			Value = value;
		}
	}
}
