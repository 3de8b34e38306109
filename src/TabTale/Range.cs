namespace TabTale
{
	/// <summary>
	/// A span of values from min to max.
	/// </summary>
	public class Range
	{
		public float min;
		public float max;

		public Range()
		{
		}

		public Range(float min, float max)
		{
			this.min = min;
			this.max = max;
		}

		public Range Clone()
		{
			return new Range(min, max);
		}
	}

	public class Pair<TFirst, TSecond>
	{
		public Pair(TFirst first, TSecond second)
		{
			First = first;
			Second = second;
		}

		public TFirst First { get; set; }

		public TSecond Second { get; set; }
	}
}
