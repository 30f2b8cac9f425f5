/*
 * Declares an internal, repeatable assembly attribute whose constructor takes a name but stores
 * nothing.
 */
using System;

namespace vc.cppcli.attributes.c
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string name)
        {
        }
    }
}
