namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    /// <summary>
    /// This abstract class represents the various types of positions that
    /// can be contained in a source.
    /// </summary>
    public abstract class SourcePosition
    {
        /// <summary>Returns the position that's before the first item of a source.</summary>
        public static readonly SourcePosition BeforeFirst= new BeforeFirstPosition();
        /// <summary>Returns the position that's after the last item of a source.</summary>
        public static readonly SourcePosition AfterLast = new AfterLastPosition();
        
        /// <summary>
        /// True if this represents a position that's before the first position in the list.
        /// </summary>
        public virtual bool IsBeforeFirst
        {
            get
            {
                // Overridden only by the private BeforeFirst class.
                return false;
            }
        }

        /// <summary>
        /// True if this represents a position that's after the last position in the list.
        /// </summary>
        public virtual bool IsAfterLast
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// True if this represents a position that's outside of the bounds of the current list.
        /// </summary>
        public bool IsOutOfBound
        {
            // The nested classes are private, so BeforeFirst and AfterLast are their only
            // instances. An ItemPosition is never out of bound.
            get
            {
                return this.IsBeforeFirst || this.IsAfterLast;
            }
        }

        /// <summary>
        /// Creates a new instance of this SourcePosition. Protected constructor to make sure that this is
        /// an abstract class.
        /// </summary>
        protected SourcePosition()
        {
        }

        #region Private classes
        /// <summary>
        /// This class represents a position that's before the first item in the provider.
        /// </summary>
        private class BeforeFirstPosition : SourcePosition
        {
            /// <summary>
            /// See base class.
            /// </summary>
            public override bool IsBeforeFirst
            {
                // CacheEnumerator.FindIndex maps this position to index -1.
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// Creates a new instance of this SourcePosition.
            /// </summary>
            public BeforeFirstPosition() : base()
            {
            }
        }

        /// <summary>
        /// This class represents a position that's after the last item in the provider.
        /// </summary>
        private class AfterLastPosition : SourcePosition
        {
            /// <summary>
            /// See base class.
            /// </summary>
            public override bool IsAfterLast
            {
                // CacheEnumerator.FindIndex maps this position to the cache count.
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// Creates a new instance of this SourcePosition.
            /// </summary>
            public AfterLastPosition() : base()
            {
            }
        }
        #endregion
    }
}
