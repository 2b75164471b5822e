/*
 * Holds five parallel 6-by-7 grids sharing one indexing: peak-direction and two-direction volumes,
 * AADT, a service measure label and a found flag. The constructor fills only indices 1–5 by 1–6,
 * so row 0 and column 0 keep array defaults, leaving those measure labels null.
 */
namespace Highplan
{
	public class ServiceVolumes
	{
		private int[,] peakDirectionVolumes = new int[6, 7];

		private int[,] bothDirectionVolumes = new int[6, 7];

		private long[,] annualAverageDailyTraffic = new long[6, 7];

		private string[,] serviceMeasures = new string[6, 7];

		private bool[,] found = new bool[6, 7];

		public int[,] PkDirVol
		{
			get
			{
				return this.peakDirectionVolumes;
			}
			set
			{
				this.peakDirectionVolumes = value;
			}
		}

		public int[,] BothDirVol
		{
			get
			{
				return this.bothDirectionVolumes;
			}
			set
			{
				this.bothDirectionVolumes = value;
			}
		}

		public long[,] AADT
		{
			get
			{
				return this.annualAverageDailyTraffic;
			}
			set
			{
				this.annualAverageDailyTraffic = value;
			}
		}

		public string[,] ServMeasure
		{
			get
			{
				return this.serviceMeasures;
			}
			set
			{
				this.serviceMeasures = value;
			}
		}

		public bool[,] Found
		{
			get
			{
				return this.found;
			}
			set
			{
				this.found = value;
			}
		}

		public ServiceVolumes()
		{
			for (int i = 1; i <= 5; i++)
			{
				for (int j = 1; j <= 6; j++)
				{
					this.peakDirectionVolumes[i, j] = 0;
					this.bothDirectionVolumes[i, j] = 0;
					this.annualAverageDailyTraffic[i, j] = 0L;
					// Each filled cell starts labelled "PTSF" until a caller overwrites it.
					this.serviceMeasures[i, j] = "PTSF";
					this.found[i, j] = false;
				}
			}
		}
	}
}
