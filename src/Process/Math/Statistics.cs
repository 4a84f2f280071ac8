namespace Process.Math {

/// <summary>
/// Statistics over a histogram, where values[i] is how many times i occurs.
/// </summary>
public static class Statistics {

	/// <summary>
	/// With all counts zero, the total is 0 and the mean and standard deviation are NaN.
	/// </summary>
	public static double Mean(int[] values) {
		double mean = 0;
		for (int ii = 0; ii < values.Length; ii++) {
			mean += (double)ii * values[ii];
		}
		return mean / Total(values);
	}

	public static double StdDev(int[] values) {
		double mean = Mean(values);
		double stdDev = 0;
		for (int ii = 0; ii < values.Length; ii++) {
			stdDev += System.Math.Pow(ii - mean, 2) * values[ii];
		}
		return System.Math.Sqrt(stdDev / Total(values));
	}

	/// <summary>
	/// The first index where the running count reaches half the total, halved by integer division.
	/// </summary>
	public static int Median(int[] values) {
		int half = Total(values) / 2;
		int index = 0;
		int sum = 0;
		while (index < values.Length) {
			sum += values[index];
			if (sum >= half) {
				break;
			}
			index++;
		}
		return index;
	}

	/// <summary>
	/// Trims both ends: each scan stops at the first index where trimming that end leaves fewer
	/// than total * (percent + (1 - percent) / 2) values; with 1000 values and percent 0.9, 950.
	/// </summary>
	public static Range GetRange(int[] values, double percent) {
		int total = Total(values);
		int lowValue = (int)(total * (percent + ((1 - percent) / 2)));
		int ii, jj, sum;

		sum = total;
		for (ii = 0; ii < values.Length; ii++) {
			sum -= values[ii];
			if (sum < lowValue) {
				break;
			}
		}

		sum = total;
		for (jj = values.Length - 1; jj >= 0; jj--) {
			sum -= values[jj];
			if (sum < lowValue) {
				break;
			}
		}

		return new Range(ii, jj);
	}

	private static int Total(int[] values) {
		int total = 0;
		foreach (int value in values) {
			total += value;
		}
		return total;
	}
}
}
