/*
 * Holds the inputs and intermediate values for a single ramp. These cover demand and capacity with
 * their adjustment factors, vehicle mix, lane and acceleration/deceleration lengths, neighbouring
 * ramp distances and volumes, and the settings of a nearby signal. The constructor seeds starting
 * values, and every property reads or writes its backing field directly with no checks. Derived
 * fields such as the adjusted demand are not kept in step with their inputs here, so whatever
 * computes them must store the result through the setters.
 */
using System;

namespace Freeplan
{
	public class RampData
	{
		/// <summary>
		/// Not assigned in the constructor, so it holds RampType's zero value until Ramp is set.
		/// </summary>
		private RampType ramp;
		
		private int demandVeh;
		private double demandPC;
		private double demandAdjFact;
		/// <summary>
		/// Computed once in the constructor only; later changes to DemandVeh or DemandAdjFact leave
		/// this value as it was until AdjDemandVeh is written.
		/// </summary>
		private double adjDemandVeh;
		private double adjDemandPC;
		
		/// <summary>
		/// None of the capacity fields, demandPC or the adjusted PC values are set by the
		/// constructor, so they read as 0 until assigned.
		/// </summary>
		private int capacityPC;
		private int capacityVeh;
		private double capacityAdjFact;
		private double adjCapacityVeh;
		private double adjCapacityPC;
		private double influenceAreaCapPC;
		
		private double pctHV;
		private double pctRVs;
		
		private int offRampDecelLength;
		private int onRampAccelLength;
		
		private int ffs;
		
		private int upstreamRampDist;
		private int downstreamRampDist;
		
		private int upstreamRampVol;
		private int downstreamRampVol;
		
		private int numLanes;
		
		private double length;
		
		private bool rampAnalysis;
		
		private SignalLocation sigLocation;
		private double signalDistFromRamp;
		
		private SignalControlType sigControl;
		private double signalgC;
		private double signalCycle;
		private double signalArrivalRate;
		private int signalArrivalType;
		private int signalLanes;
		private int signalRTOR;
		
		/// <summary>
		/// Seeds defaults so a new ramp can be analysed before the user edits anything; fields not
		/// listed here keep their type's default.
		/// </summary>
		public RampData()
		{
			pctHV = 2;
			pctRVs = 0;
			
			demandVeh = 0;
			
			demandAdjFact = 1.0;
			// Convert.ToInt32 rounds to the nearest whole number with ties to even (2.5 gives 2,
			// 3.5 gives 4), so the stored double is always whole; with the defaults it is 0 × 1.0
			// = 0.
			adjDemandVeh = Convert.ToInt32(demandVeh * demandAdjFact);
			
			numLanes = 1;
			
			offRampDecelLength = 450;
			onRampAccelLength = 1000;
			
			ffs = 40;
			
			rampAnalysis = true;
			
			// Integer division happens before the value becomes a double; 5280 / 4 is exactly
			// 1320, so nothing is lost here, but a divisor that does not divide evenly would drop
			// the fraction.
			length = 5280 / 4;
			
			sigLocation = SignalLocation.SignalAtRampEnd;
			sigControl = SignalControlType.Pretimed;
			signalCycle = 120;
			signalgC = 0.44;
			signalRTOR = 0;
			
			signalDistFromRamp = 500;
			signalArrivalRate = 2000;
			signalArrivalType = 4;
			signalLanes = 3;
		}
		
		/// <summary>
		/// Like every property below, the setter stores the value as given with no range check and
		/// no recomputation of dependent fields.
		/// </summary>
		public double Length
		{
			get { return length; }
			set { length = value; }
		}
		
		public int NumLanes
		{
			get { return numLanes; }
			set { numLanes = value; }
		}
		
		public RampType Ramp
		{
			get { return ramp; }
			set { ramp = value; }
		}
		public int DemandVeh
		{
			get { return demandVeh; }
			set { demandVeh = value; }
		}
		public double DemandPC
		{
			get { return demandPC; }
			set { demandPC = value; }
		}
		public double AdjDemandPC
		{
			get { return adjDemandPC; }
			set { adjDemandPC = value; }
		}
		public double AdjDemandVeh
		{
			get { return adjDemandVeh; }
			set { adjDemandVeh = value; }
		}
		public double DemandAdjFact
		{
			get { return demandAdjFact; }
			set { demandAdjFact = value; }
		}
		public double CapacityAdjFact
		{
			get { return capacityAdjFact; }
			set { capacityAdjFact = value; }
		}
		public int CapacityPC
		{
			get { return capacityPC; }
			set { capacityPC = value; }
		}
		public int CapacityVeh
		{
			get { return capacityVeh; }
			set { capacityVeh = value; }
		}
		public double AdjCapacityPC
		{
			get { return adjCapacityPC; }
			set { adjCapacityPC = value; }
		}
		public double AdjCapacityVeh
		{
			get { return adjCapacityVeh; }
			set { adjCapacityVeh = value; }
		}
		public double InfluenceAreaCapPC
		{
			get { return influenceAreaCapPC; }
			set { influenceAreaCapPC = value; }
		}
		public double PctHV
		{
			get { return pctHV; }
			set { pctHV = value; }
		}
		public double PctRVs
		{
			get { return pctRVs; }
			set { pctRVs = value; }
		}
		public int OffRampDecelLength
		{
			get { return offRampDecelLength; }
			set { offRampDecelLength = value; }
		}
		public int OnRampAccelLength
		{
			get { return onRampAccelLength; }
			set { onRampAccelLength = value; }
		}
		public int FFS
		{
			get { return ffs; }
			set { ffs = value; }
		}
		public int UpstreamRampDist
		{
			get { return upstreamRampDist; }
			set { upstreamRampDist = value; }
		}
		public int DownstreamRampDist
		{
			get { return downstreamRampDist; }
			set { downstreamRampDist = value; }
		}
		public int UpstreamRampVol
		{
			get { return upstreamRampVol; }
			set { upstreamRampVol = value; }
		}
		public int DownstreamRampVol
		{
			get { return downstreamRampVol; }
			set { downstreamRampVol = value; }
		}
		public bool RampAnalysis
		{
			get { return rampAnalysis; }
			set { rampAnalysis = value; }
		}
		public SignalLocation SigLocation
		{
			get { return sigLocation; }
			set { sigLocation = value; }
		}
		public double SignalDistFromRamp
		{
			get { return signalDistFromRamp; }
			set { signalDistFromRamp = value; }
		}
		public SignalControlType SigControl
		{
			get { return sigControl; }
			set { sigControl = value; }
		}
		public double SignalgC
		{
			get { return signalgC; }
			set { signalgC = value; }
		}
		public double SignalCycle
		{
			get { return signalCycle; }
			set { signalCycle = value; }
		}
		public double SignalArrivalRate
		{
			get { return signalArrivalRate; }
			set { signalArrivalRate = value; }
		}
		public int SignalArrivalType
		{
			get { return signalArrivalType; }
			set { signalArrivalType = value; }
		}
		public int SignalLanes
		{
			get { return signalLanes; }
			set { signalLanes = value; }
		}
		public int SignalRTOR
		{
			get { return signalRTOR; }
			set { signalRTOR = value; }
		}
	}
}
