/*
 * Declares a repeatable assembly-level attribute constructed from one string.
 */
using System;

namespace vc.cppcli.attributes.hz
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string arg)
        {
        }
    }
}
