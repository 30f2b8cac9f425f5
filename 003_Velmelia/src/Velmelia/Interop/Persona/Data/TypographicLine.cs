/*
 * Underline-style line counts: none, single or double, or -1 for undetermined.
 */
namespace Velmelia.Interop.Persona.Data
{
public enum TypographicLine
{
  Indeterminate = -1,
  None = 0,
  Single = 1,
  Double = 2
}
}
