using System;
using System.Collections;

namespace fenvavik.utils
{
	/// <summary>
	/// Compares names so that the numbers inside them go by value ("img2" before "img10") and the
	/// rest of the text goes case-insensitively.
	/// </summary>
	public class NaturalSorter : IComparer
	{
		public int Compare(object x, object y)
		{
			string a = (string)x;
			string b = (string)y;
			int i = 0, j = 0;
			while (i < a.Length && j < b.Length)
			{
				// Takes the next run of digits or of non-digits from each name.
				bool digitsA = char.IsDigit(a[i]);
				bool digitsB = char.IsDigit(b[j]);
				int startA = i, startB = j;
				while (i < a.Length && char.IsDigit(a[i]) == digitsA) i++;
				while (j < b.Length && char.IsDigit(b[j]) == digitsB) j++;
				string partA = a.Substring(startA, i - startA);
				string partB = b.Substring(startB, j - startB);

				int result;
				if (digitsA && digitsB)
				{
					// Without leading zeros, a longer number is a bigger one.
					partA = partA.TrimStart('0');
					partB = partB.TrimStart('0');
					result = partA.Length != partB.Length ? partA.Length.CompareTo(partB.Length) : string.CompareOrdinal(partA, partB);
				}
				else
				{
					result = string.Compare(partA, partB, StringComparison.CurrentCultureIgnoreCase);
				}
				if (result != 0) return result;
			}
			// The name with something left is the longer one; names equal so far ("a01", "a1")
			// still get a fixed order.
			if (i < a.Length || j < b.Length) return i < a.Length ? 1 : -1;
			return string.CompareOrdinal(a, b);
		}
	}
}
