using System;

namespace Velmelia.Affinity.Resources.Schemes
{
    /// <summary>
    /// A resource key which allows us to access values from the theme.
    /// </summary>
    public sealed class SchemeResourceKey
    {
        private readonly Guid _category;
        /// <summary>
        /// The category to which this resource belongs
        /// </summary>
        public Guid Category
        {
            get { return _category; }
        }

        private readonly string _name;
        /// <summary>
        /// The name of this resource
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        private readonly SchemeResourceKeyType _keyType;
        /// <summary>
        /// The type of value for this resource.
        /// </summary>
        public SchemeResourceKeyType KeyType
        {
            get { return _keyType; }
        }

        /// <summary>
        /// Initializes a new instance of the SchemeResourceKey class
        /// </summary>
        public SchemeResourceKey(Guid category, string name, SchemeResourceKeyType keyType)
        {
            // Name is required because Equals, GetHashCode and ToString all use it with no null
            // check.
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            _category = category;
            _name = name;
            _keyType = keyType;
        }

        /// <summary>
        /// Initializes a new instance of the SchemeResourceKey class in no category.
        /// </summary>
        public SchemeResourceKey(string name, SchemeResourceKeyType keyType)
            : this(Guid.Empty, name, keyType)
        {
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Two keys are equal only when name, category and key type all match, with the name
            // compared ordinally.
            SchemeResourceKey key = obj as SchemeResourceKey;

            return key != null &&
                _name.Equals(key._name) &&
                _category.Equals(key._category) &&
                _keyType.Equals(key._keyType);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The category is left out of the hash, so keys that differ only by category share a
            // bucket but still compare unequal; this is consistent with Equals.
            return (_name.GetHashCode() ^ (int)_keyType);
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return _name;
        }
    }
}
