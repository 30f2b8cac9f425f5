/*
 * Holds an arbitrary item object paired with a string key, marked serializable.
 */
using System;

namespace Velmelia.Affinity.UI.Controls
{
   [Serializable]
   internal class GlyphToken
   {
       public object Item { get; set; }
       public string TokenKey { get; set; }
   }
}
