using System;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Base class for spelling commands.
    /// </summary>
    public abstract class SpellingCommand : Command
    {
        public SpellingCommand() : base ()
        {
        }

        /// <summary>
        /// Returns whether this command can execute.
        /// </summary>
        /// <param name="parameter">The parameter passed when the command was called.</param>
        /// <returns>True if the command can execute, false otherwise.</returns>
        public override bool CanExecute(object parameter)
        {
            // Always enabled. Any word-dependent check has to happen in the derived commands.
            return true;
        }

        /// <summary>
        /// Gets the text that is being checked.
        /// </summary>
        /// <returns>A string containing the text; empty with no current tool or view</returns>
        public string GetCurrentWord()
        {
            Tool currentTool = Tool.Current;
            IDocumentView currentView = GetCurrentView();
            // The word comes from the tool's state for the current view, not from a stored value.
            string word = currentTool != null && currentView != null ? currentTool.GetCurrentWord(currentView) : string.Empty;

            GC.KeepAlive(this);
            return (word);
        }
    }

    /// <summary>
    /// Command to replace the currently misspelt word
    /// </summary>
    public class ReplaceMisspeltWordCommand : SpellingCommand
    {
        /// <summary>
        /// Fixed when the command is created, so each suggestion in the menu needs its own
        /// instance.
        /// </summary>
        private string ReplacementWord;

        /// <summary>
        /// Constructor for ReplaceMisspeltWordCommand
        /// </summary>
        /// <param name="replacementWord">The suggested replacement word</param>
        public ReplaceMisspeltWordCommand(string replacementWord) 
        {
            ReplacementWord = replacementWord;
        }

        /// <summary>
        /// Label text
        /// </summary>
        public override string Text
        {
            // The menu label is the suggested word itself.
            get { return ReplacementWord; }
        }
    }

    /// <summary>
    /// Command to ignore the currently active spelling
    /// </summary>
    public class ContextIgnoreMisspeltWordCommand : SpellingCommand
    {
        public ContextIgnoreMisspeltWordCommand() : base()
        { }
    }

    /// <summary>
    /// Command to un ignore the currently active spelling
    /// </summary>
    public class ContextUnIgnoreMisspeltWordCommand : SpellingCommand
    {
        public ContextUnIgnoreMisspeltWordCommand() : base() { }

        /// <summary>
        /// The text that appears in the menu.
        /// </summary>
        public override string Text
        {
            get 
            {
                IStringService stringService = GetService<IStringService>();
                // Resource key for a format string. Its {0} is replaced by the current word; for
                // example "Unignore {0}" with "colour" becomes "Unignore colour".
                string stringToFormat = "UnignoreSpellingFormat";
                string commandMenuTextFormat = stringService.GetString(stringToFormat);
                // The word is read every time the label is requested, so the text follows the
                // current caret word.
                string currentWord = GetCurrentWord();
                string commandMenuText = string.Format(commandMenuTextFormat, currentWord);

                GC.KeepAlive(this);
                return (commandMenuText);
            }
        }
    }

    /// <summary>
    /// Command to learn the currently active spelling
    /// </summary>
    public class LearnMisspeltWordCommand : SpellingCommand
    {
        public LearnMisspeltWordCommand() : base() { }
    }

    /// <summary>
    /// Command to unlearn the currently active spelling
    /// </summary>
    public class UnlearnMisspeltWordCommand : SpellingCommand
    {
        public UnlearnMisspeltWordCommand() : base() { }

        /// <summary>
        /// The text that appears in the menu.
        /// </summary>
        public override string Text
        {
            get
            {
                Services.IStringService stringService = GetService<Services.IStringService>();
                // Same pattern as unignore: {0} in the resource string is replaced by the current
                // word.
                string stringToFormat = "UnlearnSpellingFormat";
                string commandMenuTextFormat = stringService.GetString(stringToFormat);
                // Read fresh on every Text request, so the label never goes stale.
                string currentWord = GetCurrentWord();
                string commandMenuText = string.Format(commandMenuTextFormat, currentWord);

                GC.KeepAlive(this);
                return (commandMenuText);
            }
        }
    }
}
