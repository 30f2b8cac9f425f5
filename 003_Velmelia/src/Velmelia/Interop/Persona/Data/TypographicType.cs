/*
 * Typographic feature choices numbered from zero, with no -1 Indeterminate member.
 */
namespace Velmelia.Interop.Persona.Data
{
public enum TypographicType
{
  None = 0,
  StandardLigatures = 1,
  ContextualAlternates = 2,
  Ordinals = 3,
  Fractions = 4,
  Superscript = 5,
  Subscript = 6,
  AllCaps = 7,
  SmallCaps = 8
}
}
