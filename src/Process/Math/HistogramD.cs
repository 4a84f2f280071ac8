/*
 * Summarizes a histogram whose bins span a real-valued range, with bin i lying i/(length-1) of the
 * way from range.Min to range.Max. All statistics are computed in those values.
 */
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
			// Builds the count-weighted sum of bin positions. With 11 bins over 0 to 10, bin 5
			// sits at 5.
			mean += (((double)ii / lastIndex) * rangeLen + range.Min) * value;
		}
		mean /= total;
		// min and max hold bin indices until this point and are then converted to range values the
		// same way.
		min = min / lastIndex * rangeLen + range.Min;
		max = max / lastIndex * rangeLen + range.Min;


		for (ii = 0; ii < length; ii++) {
			value = values[ii];
			stdDev += System.Math.Pow(((double)ii / lastIndex) * rangeLen + range.Min - mean, 2) * value;
		}
		// Dividing by the total count gives the population deviation around the mapped mean.
		stdDev = System.Math.Sqrt(stdDev / total);

		int index = Statistics.Median(values);
		this.median = ((double)index / lastIndex * rangeLen + range.Min);

	}

	/// <summary>
	/// Takes the bin interval from Statistics.GetRange and maps both ends into range values.
	/// </summary>
	public RangeD GetRange(double percent) {
		int length = values.Length;
		int lastIndex = length - 1;
		double rangeLen = range.Max - range.Min;
		Range bins = Statistics.GetRange(values, percent);

		return new RangeD((double)bins.Min / lastIndex * rangeLen + range.Min, (double)bins.Max / lastIndex * rangeLen + range.Min);
	}

}
}
