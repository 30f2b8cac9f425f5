// Stands in for the native engine: the half of the ui commands that asks the engine about the
// document and hands it the command: the text and table cell states that check a command, the
// master page and K-only render states of the view, the selection's hyperlink, the command strings
// of the engine's command table, the progress bar test, the quick mask colour, the hand-off of a
// document to another application and the destructive filter mode of a tool switch. The engine is
// not here: there is no text, table, master page, hyperlink or other application, so nothing is
// checked or offered, a command string is empty and a hand-off goes nowhere.
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Commands
{
    public abstract partial class TextCommand
    {
        /// <summary>
        /// The engine compares the attribute of the selected paragraphs with the value: null when
        /// they differ among themselves. No text is selected here, so none matches.
        /// </summary>
        private protected bool? Validate(Story.ParagraphAtt.Int attribute, int value)
        {
            return false;
        }
    }

    public abstract partial class CellRotationBaseCommand
    {
        /// <summary>
        /// The engine compares the rotation of the selected table cells with the angle; no cell is
        /// selected here.
        /// </summary>
        protected bool? ValidateIsChecked(double angle)
        {
            return false;
        }
    }

    public partial class SetImageKOnlyCommand
    {
        /// <summary>
        /// The engine tells whether the view renders images in K only; it never does here.
        /// </summary>
        private bool IsKOnly()
        {
            return false;
        }
    }

    public partial class SetHyperlinkCommand
    {
        /// <summary>
        /// The engine tells whether the selected text holds a hyperlink; there is no text here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool SelectionHasHyperlink()
        {
            return false;
        }
    }

    public abstract partial class PageCommand
    {
        /// <summary>
        /// The engine tells whether the view shows master pages; it shows none here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected bool IsMaster()
        {
            return false;
        }

        /// <summary>
        /// The engine's command table holds the command's strings; with no table the string is
        /// empty, as a command's text is.
        /// </summary>
        protected string LoadString(string key)
        {
            return string.Empty;
        }
    }

    public partial class ShowProgressBarCommand
    {
        /// <summary>
        /// The engine ends the test progress bar.
        /// </summary>
        private void End()
        {
        }

        /// <summary>
        /// The engine moves the test progress bar on.
        /// </summary>
        private void Update()
        {
        }
    }

    public partial class QuickMaskPopupCommand
    {
        /// <summary>
        /// The engine shows the view's quick mask in the colour (red, green, blue, alpha, from 0 to 1).
        /// </summary>
        private void SetColour(float r, float g, float b, float a)
        {
        }
    }

    public abstract partial class EditInCommand
    {
        /// <summary>
        /// The engine tells whether the product is there to take the document; no other product is
        /// found here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected bool CanExecute(object parameter, Affinity.Product product)
        {
            return false;
        }

        /// <summary>
        /// The engine hands the document to the product.
        /// </summary>
        protected void Execute(object parameter, Affinity.Product product)
        {
        }
    }

    public partial class SetToolCommand
    {
        /// <summary>
        /// The engine takes the next tool switch as applying a destructive filter.
        /// </summary>
        public void SetDestructiveFilter()
        {
        }
    }
}

namespace Velmelia.Interop.Persona.UserInterface
{
    public partial class FillPopupContextBarItem
    {
        /// <summary>
        /// The engine gives the tool the fill, as a preview or to keep.
        /// </summary>
        internal void SetToolFill(Velmelia.Interop.Persona.Data.IFillContext fill, [MarshalAs(UnmanagedType.U1)] bool preview)
        {
        }
    }
}
