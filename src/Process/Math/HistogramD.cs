namespace Process.Math {

using System;

public class HistogramD {

	private int[] values;
	private RangeD range;
	private double mean;
	private double stdDev;
	private double median;
	private double min;
	private double max;
	private int total;

	public int[] Values {
		get { return values; }
	}

	public RangeD Range {
		get { return range; }
	}

	public double Mean {
		get { return mean; }
	}

	public double StdDev {
		get { return stdDev; }
	}

	public double Median {
		get { return median; }
	}

	public double Min {
		get { return min; }
	}

	public double Max {
		get { return max; }
	}

	/// <summary>
	/// Bin ii maps to ii / lastIndex * rangeLen + range.Min. With 5 bins over [0, 10], bin 2 maps
	/// to 5.0. A single bin makes lastIndex zero.
	/// </summary>
	public HistogramD(int[] values, RangeD range) {
		this.values = values;
		this.range = range;

		int ii, value;

		int length = values.Length;
		int lastIndex = length - 1;
		double rangeLen = range.Max - range.Min;

		max = 0;
		min = length;
		for (ii = 0; ii < length; ii++) {
			value = values[ii];
			if (value != 0) {
				if (ii > max) {
					max = ii;
				}
				if (ii < min) {
					min = ii;
				}
			}
			total += value;
			mean += (((double)ii / lastIndex) * rangeLen + range.Min) * value;
		}
		// With all counts zero, total is 0, so mean and stdDev become NaN.
		mean /= total;
		// min and max are doubles, so this division keeps the fraction.
		min = min / lastIndex * rangeLen + range.Min;
		max = max / lastIndex * rangeLen + range.Min;


		for (ii = 0; ii < length; ii++) {
			value = values[ii];
			stdDev += System.Math.Pow(((double)ii / lastIndex) * rangeLen + range.Min - mean, 2) * value;
		}
		stdDev = System.Math.Sqrt(stdDev / total);

		// This local median shadows the field. The median is the first bin where the running count
		// reaches half the total, halved by integer division.
		int median = total / 2;
		int index;
		int sum;

		index = 0;
		sum = 0;
		while (index < length) {
			sum += values[index];
			if (sum >= median) {
				break;
			}
			index++;
		}
		this.median = ((double)index / lastIndex * rangeLen + range.Min);

	}

	public RangeD GetRange(double percent) {
		int ii, jj, sum;
		// With 1000 values and percent 0.9, lowValue is 950. Each scan stops at the first bin
		// where trimming that end leaves fewer than 950.
		int lowValue = (int)(total * (percent +((1 - percent) / 2)));
		int length = values.Length;
		int lastIndex = length - 1;
		double rangeLen = range.Max - range.Min;

		ii = 0;
		sum = total;
		for (; ii < length; ii++) {
			sum -= values[ii];
			if (sum < lowValue) {
				break;
			}
		}

		jj = length - 1;
		sum = total;
		for (; jj >= 0; jj--) {
			sum -= values[jj];
			if (sum < lowValue) {
				break;
			}
		}

		return new RangeD((double)ii / lastIndex * rangeLen + range.Min, (double)jj / lastIndex * rangeLen + range.Min);
	}

}
}
