/*
 * Names the breaks a paragraph can start with; values are fixed and skip numbers.
 */
namespace Velmelia.Interop.Persona.Data
{
public enum ParagraphStartBreak
{
  Indeterminate = -1,
  None = 0,
  Column = 3,
  Frame = 5,
  Page = 6,
  OddPage = 7,
  EvenPage = 8
}
}
