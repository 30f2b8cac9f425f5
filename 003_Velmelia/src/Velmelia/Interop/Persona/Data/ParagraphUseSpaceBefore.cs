/*
 * Says when space before a paragraph applies; -1 means undetermined.
 */
namespace Velmelia.Interop.Persona.Data
{
public enum ParagraphUseSpaceBefore
{
  Indeterminate = -1,
  OnlyBetweenParagraphs = 0,
  OnlyAtColumnTop = 1,
  Always = 2
}
}
