namespace Process.Math {

/// <summary>
/// A range of reals from Min to Max, both included.
/// </summary>
public class RangeD {

	private double min;
	private double max;

	public double Min {
		get { return min; }
	}

	public double Max {
		get { return max; }
	}

	public RangeD(double min, double max) {
		this.min = min;
		this.max = max;
	}
}
}
