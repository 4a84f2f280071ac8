namespace Process.Math {

/// <summary>
/// A range of integers from Min to Max, both included.
/// </summary>
public class Range {

	private int min;
	private int max;

	public int Min {
		get { return min; }
	}

	public int Max {
		get { return max; }
	}

	public Range(int min, int max) {
		this.min = min;
		this.max = max;
	}
}
}
