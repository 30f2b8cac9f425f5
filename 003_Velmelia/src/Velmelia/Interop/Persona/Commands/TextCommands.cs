/*
 * Defines the text-formatting commands (font style and size, spacing, ligatures, baseline, caps
 * and lists) as subclasses of one abstract base that holds a can-execute flag. Through
 * CheckedViewCommand, each command refreshes its checked state whenever the current view changes.
 * Button variants differ from their parent only by an icon name, and the stepwise adjustments
 * override CanRepeat to true; the remaining classes add nothing to the base.
 */
namespace Velmelia.Interop.Persona.Commands
{
    #region Font / Size

    public abstract partial class TextCommand : CheckedViewCommand
    {
        /// <summary>
        /// The parameter is ignored and the answer is the cached flag, which starts false, so a
        /// command stays disabled until SetCanExecute(true) runs.
        /// </summary>
        public override bool CanExecute(object parameter) => m_canExecute;
        /// <summary>
        /// The notification fires only on an actual change: going from false to true raises
        /// CanExecuteChanged once, and a second call with true raises nothing.
        /// </summary>
        protected void SetCanExecute(bool value)
        {
            if (m_canExecute != value)
            {
                m_canExecute = value;
                RaiseCanExecuteChanged();
            }
        }

        // Whether this command can be executed
        private bool m_canExecute;
    }

    public class BoldCommand : TextCommand
    {
    }

    /// <summary>
    /// Keeps all of BoldCommand's behavior and adds only an icon name; the other button variants
    /// below follow the same pattern.
    /// </summary>
    public class BoldButtonCommand : BoldCommand
    {
        public override string IconName => "bold";
    }

    public class ItalicCommand : TextCommand
    {
    }

    public class ItalicButtonCommand : ItalicCommand
    {
        public override string IconName => "italic";
    }

    public class UnderlineCommand : TextCommand
    {
    }

    public class UnderlineButtonCommand : UnderlineCommand
    {
        public override string IconName => "underline";
    }

    public class StrikeoutCommand : TextCommand
    {
    }

    public class StrikeoutButtonCommand : StrikeoutCommand
    {
        public override string IconName => "singlestrikethrough";
    }

    /// <summary>
    /// The size steps are marked repeatable, unlike the bold, italic, underline and strikeout
    /// toggles above.
    /// </summary>
    public class BiggerCommand : TextCommand
    {
        public override bool CanRepeat => true;
    }

    public class SmallerCommand : TextCommand
    {
        public override bool CanRepeat => true;
    }

    public class PreciseBiggerCommand : TextCommand
    {
        public override bool CanRepeat => true;
    }

    public class PreciseSmallerCommand : TextCommand
    {
        public override bool CanRepeat => true;
    }

    #endregion

    #region Spacing

    /// <summary>
    /// The default and none choices select a fixed spacing and keep the base CanRepeat, while the
    /// tighten and loosen steps below override it to true.
    /// </summary>
    public class UseDefaultSpacingCommand : TextCommand
    {
    }

    public class UseNoneSpacingCommand : TextCommand
    {
    }

    public class TightenSpacingCommand : TextCommand
    {
        public override bool CanRepeat => true;
    }

    public class LoosenSpacingCommand : TextCommand
    {
        public override bool CanRepeat => true;
    }

    public class TightenSpacingMoreCommand : TextCommand
    {
        public override bool CanRepeat => true;
    }

    public class LoosenSpacingMoreCommand : TextCommand
    {
        public override bool CanRepeat => true;
    }

    #endregion

    #region Ligatures

    public class UseDefaultLigaturesCommand : TextCommand
    {
    }

    public class UseNoneLigaturesCommand : TextCommand
    {
    }

    public class UseAllLigaturesCommand : TextCommand
    {
    }

    #endregion

    #region Subscript / Superscript

    public class UseDefaultBaselineCommand : TextCommand
    {
    }

    public class UseSuperscriptBaselineCommand : TextCommand
    {
    }

    /// <summary>
    /// Adds only an icon name to UseSuperscriptBaselineCommand.
    /// </summary>
    public class UseSuperscriptBaselineButtonCommand : UseSuperscriptBaselineCommand
    {
        public override string IconName => "superscript";
    }

    public class UseSubscriptBaselineCommand : TextCommand
    {
    }

    public class UseSubscriptBaselineButtonCommand : UseSubscriptBaselineCommand
    {
        public override string IconName => "subscript";
    }

    /// <summary>
    /// The raise and lower steps are repeatable, while the three fixed baseline choices above keep
    /// the base CanRepeat.
    /// </summary>
    public class RaiseBaselineCommand : TextCommand
    {
        public override bool CanRepeat => true;
    }

    public class LowerBaselineCommand : TextCommand
    {
        public override bool CanRepeat => true;
    }

    public class PreciseRaiseBaselineCommand : TextCommand
    {
        public override bool CanRepeat => true;
    }

    public class PreciseLowerBaselineCommand : TextCommand
    {
        public override bool CanRepeat => true;
    }

    #endregion

    #region Caps

    public class NoneCapsCommand : TextCommand
    {
    }

    public class SmallCapsCommand : TextCommand
    {
    }

    public class AllCapsCommand : TextCommand
    {
    }

    #endregion

    #region Lists

    public class ListBulletCommand : TextCommand
    {
    }

    public class ListNumberCommand : TextCommand
    {
    }

    public class ListRestartNumberingCommand : TextCommand
    {
    }

    public class ListIncreaseLevelCommand : TextCommand
    {
    }

    public class ListDecreaseLevelCommand : TextCommand
    {
    }

    #endregion
}
