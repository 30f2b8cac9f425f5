using System;
using System.Windows;

namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// A length of a studio object along one axis: a value and the unit it is measured in.
    /// </summary>
    [Serializable]
    public struct SplitterLength : IEquatable<SplitterLength>
    {
        public SplitterLength(double value, SplitterUnitType splitterUnitType)
        {
            Value = value;
            SplitterUnitType = splitterUnitType;
        }

        public double Value { get; set; }

        public SplitterUnitType SplitterUnitType { get; set; }

        /// <summary>
        /// The length as a grid length: pixel lengths stay in pixels, shares and fills become
        /// star lengths and the rest take the size of their content.
        /// </summary>
        public GridLength ToGridLength()
        {
            switch (SplitterUnitType)
            {
                case SplitterUnitType.Pixel:
                case SplitterUnitType.Fixed:
                    return new GridLength(Value, GridUnitType.Pixel);
                case SplitterUnitType.Star:
                case SplitterUnitType.Relative:
                case SplitterUnitType.Percent:
                    return new GridLength(Value > 0 ? Value : 1, GridUnitType.Star);
                case SplitterUnitType.Fill:
                case SplitterUnitType.Stretch:
                    return new GridLength(1, GridUnitType.Star);
                default:
                    return GridLength.Auto;
            }
        }

        public bool Equals(SplitterLength other)
        {
            return SplitterUnitType == other.SplitterUnitType && Value.Equals(other.Value);
        }

        public override bool Equals(object obj)
        {
            return obj is SplitterLength other && Equals(other);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode() ^ (int)SplitterUnitType;
        }

        public static bool operator ==(SplitterLength left, SplitterLength right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SplitterLength left, SplitterLength right)
        {
            return !left.Equals(right);
        }

        public override string ToString()
        {
            return Value + " " + SplitterUnitType;
        }
    }
}
