/*
 * Spelling command that is enabled only while a current document exists and is never reported as
 * checked.
 */
namespace Velmelia.Interop.Persona.Commands;

public class CheckSpellingCommand : TextCommand
{
    protected override bool? ValidateIsChecked()
    {
        SetCanExecute(GetCurrentDocument() != null);
        return false;
    }
}
