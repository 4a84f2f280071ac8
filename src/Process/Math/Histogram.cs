/*
 * Summarizes a histogram whose indices are levels and whose elements are counts. Statistics
 * supplies the mean, deviation and median, and two scans find the level bounds and the peak.
 */
namespace Process.Math {

using System;

public class Histogram {
	private int[] values;
	private double mean;
	private double stdDev;
	private int median;
	private int min;
	private int max;
	private int percentileMin;
	private int percentileMax;
	private int maxLevel;

	public int[] Values {
		get { return values; }
	}

	public double Mean {
		get { return mean; }
	}

	public double StdDev {
		get { return stdDev; }
	}

	public int Median {
		get { return median; }
	}

	public int Min {
		get { return min; }
	}

	public int Max {
		get { return max; }
	}

	public int PercentileMin {
		get { return percentileMin; }
	}

	public int PercentileMax {
		get { return percentileMax; }
	}

	public int MaxLevel {
		get { return maxLevel; }
	}

	public Histogram(int[] values) {
		this.values = values;

		mean = Statistics.Mean(values);
		stdDev = Statistics.StdDev(values);
		median = Statistics.Median(values);

		int ii;
		int length = values.Length;

		// These starting values let any non-empty bin replace them. With no non-empty bin, min
		// stays at the array length.
		max = 0;
		min = length;
		percentileMax = 0;
		percentileMin = length;
		int maxValue = 0;

		ii = 0;
		for (; ii < length; ii++) {
			if (values[ii] != 0) {
				if (ii > max) {
					max = ii;
				}
				if (ii < min) {
					min = ii;
				}
			}
			// Only levels above the median index compete, so maxLevel is the tallest bin to the
			// right of the median. Ties keep the lower level.
			if (values[ii] > maxValue && ii > median) {
				maxValue = values[ii];
				maxLevel = ii;
			}
		}

		ii = 0;
		for (; ii < length; ii++) {
			// Counts are measured against that peak, so with a peak count of 200 a bin needs more
			// than 2 to widen the percentile bounds.
			float perValue = (float)values[ii] / maxValue * 100f;
			if (perValue > 1) {
				if (ii > percentileMax) {
					percentileMax = ii;
				}
				if (ii < percentileMin) {
					percentileMin = ii;
				}
			}
		}
	}

	public Range GetRange(double percent) {
		return Statistics.GetRange(values, percent);
	}
}
}
