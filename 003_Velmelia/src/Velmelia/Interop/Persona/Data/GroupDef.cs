/*
 * Holds a name and an integer category and gives them value equality, so two separately built
 * instances with the same pair compare and hash equal; the layer-state item classes create a fresh
 * one on each GroupDefinition read.
 */
namespace Velmelia.Interop.Persona.Data
{
    public class GroupDef
    {
        protected string m_name;
        protected int m_category;

        public GroupDef(string name, int category)
        {
            m_name = name;
            m_category = category;
        }

        public string Name
        {
            get => this.m_name;
        }

        public int Category
        {
            get => this.m_category;
        }

        public override bool Equals(object rhs)
        {
            if (rhs == null)
                return false;

            System.Type type = rhs.GetType();
            // Requires the exact same runtime type, so a derived instance never equals a plain
            // GroupDef even when both fields match.
            if (this.GetType() != type)
                return false;

            return this.Equals((GroupDef)rhs);
        }

        public bool Equals(GroupDef rhs)
        {
            if (rhs == null)
                return false;
            if (object.ReferenceEquals((object)this, (object)rhs))
                return true;
            if (this.m_name != rhs.m_name)
                return false;
            if (this.m_category != rhs.m_category)
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            // Hashes the same two fields that Equals compares, so equal instances always produce
            // the same hash code.
            return System.HashCode.Combine(this.m_name, this.m_category);
        }

        public override string ToString()
        {
            return this.m_name;
        }
    }
}
