/*
 * Declares small holders for scripting data: an empty abstract base for scripting strings, a
 * writable category with its name and index, and a script's name, description and category index.
 * The two holders take every value in their constructor and expose it only through getters.
 */
using System;

namespace Velmelia.Interop.Persona.Data
{
    public abstract partial class ScriptingStrings
    {
        public ScriptingStrings()
        {
        }
    }

    public class WritableScriptCategory
    {
        private string m_name;
        private int m_index;

        /// <summary>
        /// The name and index are stored exactly as given; nothing checks the index against a range
        /// or the name for null.
        /// </summary>
        public WritableScriptCategory(string name, int index)
        {
            this.m_name = name;
            this.m_index = index;
        }

        public string Name
        {
            get { return m_name; }
        }

        public int Index
        {
            get { return m_index; }
        }
    }

    public class ScriptDetailsResult
    {
        private string m_name;
        private string m_description;
        private int m_categoryIndex;

        /// <summary>
        /// All three values are fixed here; the class has no setters, so a result cannot be edited
        /// after it is built.
        /// </summary>
        public ScriptDetailsResult(string name, string description, int categoryIndex)
        {
            m_name = name;
            m_description = description;
            m_categoryIndex = categoryIndex;
        }

        public string Name
        {
            get { return m_name; }
        }

        public string Description
        {
            get { return m_description; }
        }

        public int CategoryIndex
        {
            get { return m_categoryIndex; }
        }
    }
}
