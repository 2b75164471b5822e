/*
 * Holds one set of computed results as plain fields, each exposed through a property whose getter
 * and setter read and write the field directly, with no checks, conversions or derived values.
 * Callers fill it through the setters and read it back, and nothing here relates one value to
 * another, so keeping related values consistent is up to whoever sets them.
 */
namespace Freeplan 
{
	public class ResultsData
	{
		private double _Length;
		private double _AvgSpeed;
		private double _DensityPC;
		private double _DensityVeh;
		/// <summary>
		/// Toll values come in Regular, ETC and Overall triplets for density, speed, delay and
		/// level strings; each field is stored on its own, and Overall is never computed from the
		/// other two.
		/// </summary>
		private double _DensityTollRegular;
		private double _DensityTollETC;
		private double _DensityTollOverall;
		private double _AvgSpeedTollRegular;
		private double _AvgSpeedTollETC;
		private double _AvgSpeedTollOverall;
		private double _TravTimeAvg;
		private double _DemandCapRatio;
		private double _vcRatio;
		/// <summary>
		/// Only stored; no code here compares DemandCapRatio or vcRatio against a limit, so callers
		/// must set this flag to match them.
		/// </summary>
		private bool _OverCap;
		private double _DelayTollRegular;
		private double _DelayTollETC;
		private double _DelayTollOverall;
		private double _TollCapacity;
		private string _LOSdensity;
		private string _LosTollRegular;
		private string _LosTollETC;
		private string _LosTollOverall;

		/// <summary>
		/// Sets numeric fields to 0, OverCap to false and LOSdensity to an empty string;
		/// _TollCapacity and the three LosToll strings are not assigned here, so they keep the
		/// defaults of 0 and null until their setters run.
		/// </summary>
		public ResultsData()
		{
			_Length = 0;
			_AvgSpeed = 0;
			_AvgSpeedTollRegular=0;
			_AvgSpeedTollETC=0;
			_AvgSpeedTollOverall=0;
			_DensityTollRegular=0;
			_DensityTollETC=0;
			_DensityTollOverall=0;
			_DelayTollRegular=0;
			_DelayTollETC=0;
			_DelayTollOverall=0;
			_DensityPC = 0;
			_DensityVeh = 0;
			_LOSdensity = "";
			_DemandCapRatio = 0;
			_vcRatio = 0;
			_OverCap = false;
			_TravTimeAvg = 0;

		}




		public double DensityPC
		{
			get { return _DensityPC; }
			set { _DensityPC = value; }
		}

		public double DensityVeh
		{
			get { return _DensityVeh; }
			set { _DensityVeh = value; }
		}

		public double DensityTollETC
		{
			get{return _DensityTollETC;}
			set{_DensityTollETC=value;}
		}

		public double DensityTollRegular
		{
			get{return _DensityTollRegular;}
			set{_DensityTollRegular=value;}
		}

		public double DensityTollOverall
		{
			get{return _DensityTollOverall;}
			set{_DensityTollOverall=value;}
		}
		public double Length
		{
			get { return _Length; }
			set { _Length = value; }
		}

		public double AvgSpeed
		{
			get { return _AvgSpeed; }
			set { _AvgSpeed = value; }
		}

		public double AvgSpeedTollRegular
		{
			get{return _AvgSpeedTollRegular;}
			set{_AvgSpeedTollRegular=value;}
		}

		public double AvgSpeedTollETC
		{
			get{return _AvgSpeedTollETC;}
			set{_AvgSpeedTollETC=value;}
		}

		public double AvgSpeedTollOverall
		{
			get{return _AvgSpeedTollOverall;}
			set{_AvgSpeedTollOverall=value;}

		}
		public double DelayTollRegular
		{
			get{return _DelayTollRegular;}
			set{_DelayTollRegular=value;}
		}

		public double DelayTollETC
		{
			get{return _DelayTollETC;}
			set{_DelayTollETC=value;}
		}

		public double DelayTollOverall
		{
			get{return _DelayTollOverall;}
			set{_DelayTollOverall=value;}

		}
		public string LOSdensity
		{
			get { return _LOSdensity; }
			set { _LOSdensity = value; }
		}


		/// <summary>
		/// Reads null, not an empty string, if it has not been set, unlike LOSdensity.
		/// </summary>
		public string LosTollRegular
		{
			get{return _LosTollRegular;}
			set{_LosTollRegular=value;}
		}

		public string LosTollETC
		{
			get{return _LosTollETC;}
			set{_LosTollETC=value;}
		}

		public string LosTollOverall
		{
			get{return _LosTollOverall;}
			set{_LosTollOverall=value;}
		}

		public double DemandCapRatio
		{
			get { return _DemandCapRatio; }
			set { _DemandCapRatio = value; }
		}
		public double vcRatio
		{
			get { return _vcRatio; }
			set { _vcRatio = value; }
		}

		public bool OverCap
		{
			get { return _OverCap; }
			set { _OverCap = value; }
		}

		public double TravTimeAvg
		{
			get { return _TravTimeAvg; }
			set { _TravTimeAvg = value; }
		}
		public double TollCapacity
		{
			get{return _TollCapacity;}
			set{_TollCapacity=value;}

		}



	}
}
