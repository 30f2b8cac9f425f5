/*
 * Fill sub-type that reports the None category and otherwise inherits the swatch sub-type's
 * behaviour.
 */
namespace Velmelia.Affinity.UI.Controls
{
	public class FillNoneSubType : FillSwatchSubType
	{
		public FillNoneSubType(FillEditor editor) : base(editor)
		{
		}

		public override FillType Category
		{
			get { return FillType.None; }
		}
	}
}
