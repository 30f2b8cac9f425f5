using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// Represents a set of ordered indexes.
/// Left inclusive.
/// Backed by an array of IndexSetRanges, so one should strive to maintain contiguity of ranges when inserting and
/// removing indexes
/// </summary>
public class IndexSet
{
	/// <summary>
	/// Creates a set holding the single run starting at location with the given length; the run is
	/// stored as given, with no check on length.
	/// </summary>
	public IndexSet(
		int location,
		int length)
	{
		m_ranges = new List<IndexSetRange>();
		m_ranges.Add(new IndexSetRange(location, length));
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="IndexSet"/> class to contain the single 
	/// specified index
	/// </summary>
	/// <param name="location">The index to add to the set</param>
	public IndexSet(
		int location)
	{
		m_ranges = new List<IndexSetRange>();
		m_ranges.Add(new IndexSetRange(location, 1));
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="IndexSet"/> class to contain the specified non-negative indexes.
	/// </summary>
	public IndexSet(IEnumerable<int> values)
	{
		m_ranges = new List<IndexSetRange>();
		// Null or empty input leaves the set empty; Count() may walk the sequence once before it
		// is sorted and walked again.
		if (values == null || values.Count() == 0) 
		{
			GC.KeepAlive(this);
			return;
		}
		
		int startValue = 0;
		bool lastValueIsInitialized = false;
		int rangeLength = 0;
		
		// Sorting first lets a single pass build runs: each value either extends the current run
		// by one or starts a new one. A repeated value is already in the current run and is
		// skipped, e.g. {2,2} gives one run at 2.
		foreach (int index in values.OrderBy(SelectInt))
		{
			if (!lastValueIsInitialized)
			{
				startValue = index;
				lastValueIsInitialized = true;
				rangeLength = 1;
			}
			else if (index == rangeLength + startValue)
			{
				rangeLength++;
			}
			else if (index < rangeLength + startValue)
			{
				continue;
			}
			else
			{
				m_ranges.Add(new IndexSetRange(startValue, rangeLength));
				startValue = index;
				rangeLength = 1;
			}
		}

		// The last run is only added after the loop, so it must be flushed here.
		if (lastValueIsInitialized)
		{
			m_ranges.Add(new IndexSetRange(startValue, rangeLength));
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="IndexSet"/> class to contain the indexes 
	/// specified by the given ranges.  The given ranges will be included in the set as a set, so
	/// e.g. passing {range(0, 5), range(10, 5)} will result in an IndexSet of count 10 and contains(5) will return false
	/// </summary>
	/// <param name="ranges">The ranges of indexes to be included in the set</param>
	public IndexSet(IEnumerable<IndexSetRange> ranges)
	{
		// Each range goes through AddIndexesInRange, so overlapping or unsorted input ranges are
		// merged and sorted rather than stored as given.
		if (ranges is ICollection<IndexSetRange> collection)
		{
			// The advantage of creating the accumulator list with the correct
			// initial capacity is that we  avoid many unnecessary reallocations
			// when iterating ranges and accumulating indexes
			m_ranges = new List<IndexSetRange>(collection.Count);
		}
		else
		{
			// If we don't know how long the range list is, we can't 
			// provide an initial capacity
			m_ranges = new List<IndexSetRange>();
		}

		// Iterate the ranges, accumulating them as we go
		foreach (var range in ranges)
		{
			this.AddIndexesInRange(range);
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="IndexSet"/> class to contain the indexes 
	/// specified by the given range.
	/// </summary>
	public IndexSet(IndexSetRange range)
	{
		m_ranges = new List<IndexSetRange>();
		m_ranges.Add(range);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="IndexSet"/> class to contain the indexes 
	/// present in the given set
	/// </summary>
	/// <param name="src">The set of indexes to use as source data for this new set.</param>
	public IndexSet(IndexSet src)
	{
		// Copies the list, so later changes to this set do not alter src's list.
		m_ranges = new(src.m_ranges);
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="IndexSet"/> class to be empty.
	/// </summary>
	public IndexSet()
    {
		m_ranges = new();
	}

	/// <summary>
	/// Gets whether or not the set contains the given index.
	/// </summary>
	/// <param name="index">The index in question.</param>
	/// <returns><c>true</c> if the <paramref name="index"/> is in the set; <c>false</c> otherwise.</returns>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public bool Contains(int index)
    {
	    return ContainsIndexesInRange(new IndexSetRange(index, 1));
    }
	
	/// <summary>
	/// Gets whether or not the set contains the indexes from the given index range.
	/// </summary>
	/// <param name="range">The index range in question.</param>
	/// <returns><c>true</c> if the <paramref name="range"/> has its indexes in the set; <c>false</c> otherwise.</returns>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool ContainsIndexesInRange(IndexSetRange range)
    {
	    // The last range starting at or before the queried location is the only one that can hold
	    // its first index, since every range after it starts past that location; NotFound means
	    // every range starts after it. The query is contained when it also ends within that range.
	    // An empty query at the range's start is not.
	    var position = PositionOfRangeLessThanOrEqualToLocation(m_ranges, range.Location);
	    bool contains = position != NotFound
		    && m_ranges[position].Location < range.Max
		    && range.Max <= m_ranges[position].Max;
	    GC.KeepAlive(this);
	    return contains;
    }

    /// <summary>
    /// Removes the index with the given index from this set.
    /// </summary>
    /// <param name="index">The index removed from the set.</param>
    public void RemoveIndex(int index)
    {
	    RemoveIndexesInRange(new IndexSetRange(index, 1));
    }

	/// <summary>
	/// Adds the index with the given index to this set.
	/// </summary>
	/// <param name="index">The index to add to the set.</param>
	public void AddIndex(int index)
    {
	    AddIndexesInRange(new IndexSetRange(index, 1));
    }
	
	/// <summary>
	/// Adds the indexes contained in the given set to this set.
	/// </summary>
	/// <param name="other">The set of indexes to add to this set.</param>
	public void AddIndexes(IndexSet other)
    {
	    int index = 0;
	    while (index < other.m_ranges.Count)
	    {
		    var range = other.m_ranges[index];
		    this.AddIndexesInRange(range);
		    index++;
	    }
	    GC.KeepAlive(this);
    }
	
	/// <summary>
	/// Adds the indexes in the given range to this set.
	/// </summary>
	/// <param name="range">The range of indexes to add to this set.</param>
	public void AddIndexesInRange(IndexSetRange range)
    {
	    // Find where to insert the range, i.e. where the previous range ends
	    var location = range.Location;
	    // The candidate is the last range starting at or before the new one; it decides whether
	    // the new range is already covered, extends it, or goes after it.
	    int index = PositionOfRangeLessThanOrEqualToLocation(m_ranges, location);
	    
	    // No range starts at or before the new one, so it becomes the first entry; any overlap
	    // with later ranges is merged below.
	    if (index == NotFound)
	    {
		    // There's no existing range with a location less than or equal to the given range's, 
		    // i.e. there's no range that the given range starts after
		    index = 0;
		    m_ranges.Insert(index, range);
		    GC.KeepAlive(this);
	    }
	    else if (range.Max <= m_ranges[index].Max)
	    {
		    GC.KeepAlive(this);
		    // There's a range that fully contains the given range, i.e.
		    // everything the given range indexes is already indexed? No need to do anything.
		    return;
	    }
	    else if (range.Location <= m_ranges[index].Max)
	    {
		    // The previous range overlaps the target range
		    // Don't add a new range, just update the previous one
		    m_ranges[index] = new IndexSetRange(m_ranges[index].Location, range.Max - m_ranges[index].Location);
	    }
	    else
	    {
		    index = index + 1;
		    m_ranges.Insert(index, range);
		    GC.KeepAlive(this);
	    }
	    
	    // From here the range at index-1 is the one just inserted or extended; following ranges
	    // that it reaches are absorbed until a gap is found.
	    index = index + 1;
	    if (index < m_ranges.Count)
	    {
		    while (true)
		    {
			    
			    var targetMax = m_ranges[index - 1].Max;
			    // Ranges that touch, where the earlier Max equals the next Location, are merged
			    // too, so stored runs always have a gap between them.
			    if (targetMax < m_ranges[index].Location)
			    {
				    // The range that immediately precedes the target and the next 
				    // one do not overlap
				    // Action all done, break out of the loop
				    break;
			    }
			    
			    var rangeToCoalesceMax = m_ranges[index].Max;
			    if (rangeToCoalesceMax > targetMax)
			    {
				    // Handle partial overlap - extend/coalesce
				    m_ranges[index - 1] = new IndexSetRange(
					    m_ranges[index - 1].Location,
					    rangeToCoalesceMax - m_ranges[index - 1].Location);
			    }
			    // At this point, either we've coalesced or the next range was contained entirely contained in the target.
			    // Discard it
			    m_ranges.RemoveAt(index);
			    // RemoveAt shifts the next range into the same position, so index stays the same.
			    if (index >= m_ranges.Count)
			    {
				    break;
			    }
		    }
	    }
	    GC.KeepAlive(this);
    }
	
	/// <summary>
	/// Removes the indexes in the given range from this set.
	/// </summary>
	/// <param name="range">The range of indexes to remove from this set.</param>
	public void RemoveIndexesInRange(IndexSetRange range)
    {
	    int position = PositionOfRangeLessThanOrEqualToLocation(m_ranges, range.Location);
	    // With no range starting at or before the removal, the scan starts from the first range.
	    if (position == NotFound)
	    {
		    position = 0;
	    }
	    if (range.Length > 0)
	    {
		    do
		    {
			    var position1 = position;
			    if (position1 >= m_ranges.Count)
			    {
				    break;
			    }

			    if (m_ranges[position1].Location >= range.Max)
			    {
				    break;
			    }
			    
			    // The removal ends exactly where this range ends: drop the whole range, or keep
			    // only the part before the removal.
			    if (m_ranges[position1].Max == range.Max)
			    {
				    if (m_ranges[position1].Location >= range.Location)
				    {
					    m_ranges.RemoveAt(position1);
                    }
				    else
				    {
					    m_ranges[position1] = new IndexSetRange(m_ranges[position1].Location, range.Location - m_ranges[position1].Location);
				    }
				    break;
			    }
			    
			    // The removal ends inside this range: keep the tail, and also the head when the
			    // range started earlier. Splitting inserts a second range after it, e.g. removing
			    // [4,6) from [2,9) leaves [2,4) and [6,9).
			    if (m_ranges[position1].Max > range.Max)
			    {
				    if (m_ranges[position1].Location >= range.Location)
				    {
					    m_ranges[position1] = new IndexSetRange(range.Max, m_ranges[position1].Max - range.Max);
				    }
				    else
				    {
					    var upper = new IndexSetRange(range.Max, m_ranges[position1].Max - range.Max);
					    m_ranges[position1] = new IndexSetRange(
						    m_ranges[position1].Location,
						    range.Location - m_ranges[position1].Location);
					    m_ranges.Insert(position1 + 1, upper);
					    GC.KeepAlive(this);
				    }
				    break;
			    }

			    // This range ends at or before the removal starts, so it is untouched; move to the
			    // next one.
			    if (range.Location >= m_ranges[position1].Max)
			    {
				    position = position + 1;
			    }
			    else
			    {
				    var max = range.Max;
				    var indexToRemove = m_ranges[position1];
				    if (m_ranges[position1].Location >= range.Location)
				    {
					    m_ranges.RemoveAt(position1);
				    }
				    else
				    {
					    m_ranges[position1] = new IndexSetRange(
						    m_ranges[position1].Location,
						    range.Location - m_ranges[position1].Location);
					    position = position + 1;
				    }
				    // The part up to this range's end is handled; the removal range is reduced to
				    // the remainder, and the loop stops when its length reaches zero.
				    range.Location = indexToRemove.Max;
				    range.Length = max - range.Location;
			    }

		    } while (range.Length > 0);
	    }
	    GC.KeepAlive(this);
    }
	
	/// <summary>
	/// Inserts the given range into the list of ranges for this set.  This function makes no attempt to
	/// maintain a consistent state for the ranges, so all function calls should fix any inconsistencies themselves.
	/// </summary>
	/// <param name="range">The range of indexes to insert.</param>
	/// <param name="position">The location in the list to place the new range.</param>
	public void InsertRange(IndexSetRange range, int position)
    {
	    // Inserts at the position as given, without sorting or merging, so the caller keeps ranges
	    // ordered and separate.
	    m_ranges.Insert(position, range);
	    GC.KeepAlive(this);
    }
	
	/// <summary>
	/// Causes the given predicate to be called once for every index in the set,
	/// in ascending order, until it returns true.
	/// </summary>
	/// <param name="pred">The function to call, with the index passed as the parameter</param>
	public void EnumerateIndexes(Predicate<int> pred)
    {
	    foreach (var range in m_ranges)
	    {
		    int loc = range.Location;
		    // For each index in the range, call the predicate.
		    // Break out if it returns true.
		    while (loc < range.Max)
		    {
			    // A null predicate visits nothing but still walks every index.
			    if (pred is not null && pred(loc))
			    {
				    GC.KeepAlive(this);
				    return;
			    }

			    loc++;
		    }
	    }
    }

	/// <summary>
	/// Removes all indexes from this set
	/// </summary>
	public void Clear() 
	{
		m_ranges.Clear();
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Causes the set to not contain any values greater than <paramref name="maxValue"/>
	/// </summary>
	/// <param name="maxValue">The maximum allowed value in the set</param>
	public void Clamp(int maxValue)
	{
		// Drops whole ranges that start above maxValue, from the end, relying on ranges being
		// sorted.
		while (m_ranges.Count > 0 && m_ranges[m_ranges.Count - 1].Location > maxValue)
		{
			m_ranges.RemoveAt(m_ranges.Count - 1);
		}
		if (m_ranges.Count > 0)
		{
			var last = m_ranges[m_ranges.Count - 1];
			// The kept last range is cut so maxValue is its final index, e.g. [5,20) clamped to 10
			// becomes [5,11). A range whose Max is at or below maxValue already ends in range and
			// is left as is.
			if (last.Max > maxValue)
			{
				last.Length = maxValue - last.Location + 1;
				m_ranges[m_ranges.Count - 1] = last;
			}
		}
		GC.KeepAlive(this);
	}
	
	/// <summary>
	/// Gets the first (lowest) index in the set.
	/// </summary>
	public int FirstIndex
	{
		get
		{
			if (m_ranges.Count > 0)
			{
				var location = m_ranges[0].Location;
				GC.KeepAlive(this);
				return location;
			}
			GC.KeepAlive(this);
			// An empty set reports NotFound, which is Int32.MaxValue.
			return NotFound;
		}
	}

	/// <summary>
	/// Gets the last (greatest) index in this set.
	/// </summary>
	public int LastIndex
	{
		get
		{
			if (m_ranges.Count > 0)
			{
				int last = m_ranges[m_ranges.Count - 1].Max;
				GC.KeepAlive(this);
				// Max is exclusive, so the last member is Max - 1.
				return last - 1;
			}
			GC.KeepAlive(this);
			return NotFound;
		}
	}

	/// <summary>
	/// Gets the number of indexes contained in the set.
	/// </summary>
	public int Count
	{
		get
		{
			int count = 0;
			int index = 0;
			while (index < m_ranges.Count)
			{
				count = m_ranges[index].Length + count;
				index++;
			}

			GC.KeepAlive(this);
			return count;
		}
	}

	/// <summary>
	/// Gets the mutable list of ranges.
	/// </summary>
	public List<IndexSetRange> Ranges
	{
		// Returns the live list; changes made through it skip the sorting and merging the other
		// members keep.
		get => this.m_ranges;
	}

	/// <summary>
	/// Removes the range at the given position from <paramref name="ranges"/>
	/// This function makes no attempt to reconcile <paramref name="ranges"/> to be sorted.
	/// </summary>
	/// <param name="ranges">The ranges from which to remove the given range.</param>
	/// <param name="position">The index in <paramref name="ranges"/> of the range to remove.</param>
	public static void RemoveRangeAtPosition
		(List<IndexSetRange> ranges, int position)
	=> ranges.RemoveAt(position);

		/// <summary>
		/// Finds the index of the range at the greatest location that is less than or equal to the given location.
		/// </summary>
		/// <param name="ranges">The list of sorted ranges to search.</param>
		/// <param name="location">The location which is used to find the index of the range at or before it.</param>
		/// <returns>The position of the range with the greatest location value smaller than or equal to <paramref name="location"/>, or
		/// <see cref="NotFound"/> if there is no such range.</returns>
		public static int PositionOfRangeLessThanOrEqualToLocation
		(List<IndexSetRange> ranges, int location)
		{
			for (int num = ranges.Count - 1; num >= 0; num--)
			{
				if (ranges[num].Location <= location)
					return num;
			}

			return NotFound;
		}

		/// <summary>
		/// A public static field, so any code can reassign it; the searches and empty-set results
		/// read its current value.
		/// </summary>
		public static int NotFound = Int32.MaxValue;

	public override string ToString()
	{
		var ret = string.Join(", ", this.m_ranges);
		GC.KeepAlive(this);
		return ret;
    }

	/// <summary>
	/// Numbers and "a-b" spans are read in any surrounding text; with oneBased, each value is
	/// lowered by one, e.g. "1-3, 7" gives 0,1,2 and 6.
	/// </summary>
	public static IndexSet Parse(string value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool oneBased)
    {
		IndexSet set = new IndexSet();
		if (string.IsNullOrWhiteSpace(value)) return set;

		// The span alternative comes first so "1-3" is read as one span, not as the two numbers 1
		// and 3.
		Regex re = new Regex(@"((\d+)\s*-\s*(\d+))|(\d+)");
		int modifier = oneBased ? 1 : 0;
		foreach (Match match in re.Matches(value))
        {
			if (!match.Success) continue;
			// Numbers too large for int fail TryParse and are skipped silently.
			if (match.Groups[1].Success 
				&& int.TryParse(match.Groups[2].Value, out int start)
				&& int.TryParse(match.Groups[3].Value, out int end))
            {
				set.AddIndexesInRange(IndexSetRange.FromEndpoints(start - modifier, end - modifier));
            }
			if (match.Groups[4].Success
				&& int.TryParse(match.Groups[4].Value, out int index))
			{
				set.AddIndexesInRange(new IndexSetRange(index - modifier, 1));
			}
        }
		return set;
    }

    #region Private Members

    private List<IndexSetRange> m_ranges;

    #endregion

    #region Helper Functions

    private int SelectInt(int value)
    {
	    return value;
    }
    #endregion
}
