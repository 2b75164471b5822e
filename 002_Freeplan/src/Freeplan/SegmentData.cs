/*
 * Holds the inputs and computed values for one freeway segment: its type, length, lanes, speeds,
 * terrain, demand, capacity and their adjusted forms, plus the ramp, weaving, toll plaza, results
 * and queue objects attached to it. The constructor allocates every attached object and array and
 * sets fixed starting values. It then calls SetDefaultValues, which fills lane count, speeds,
 * terrain and demand from ParmRanges tables indexed by area type. Every property is a plain
 * get/set over a private field, so nothing is checked or recomputed on assignment, and callers
 * keep raw and adjusted figures consistent.
 */
namespace Freeplan
{
    public class SegmentData
    {
        private string textFrom;
        private string textTo;
        /// <summary>
        /// Both type fields start as the type passed to the constructor, and setting one leaves the
        /// other unchanged, so the analysed type can differ from the entered one.
        /// </summary>
        private SegmentType segTypeInput;
        private SegmentType segTypeAnalysis;
        private double myLength;
        /// <summary>
        /// Whole vehicles per hour as an int, while the adjusted demand below is a double and can
        /// carry fractions.
        /// </summary>
        private int myDemandVeh;
        private double myDemandPC;
        private double myPctHV;
        private double myPctRVs;
        private int myNumThruLanes;
        private int myNumAuxLanes;
        private int myPostedSpeed; // in mi/h
        private int myFFSpeed; // in mi/h
        private double myFFTravTime;
        private TerrainType myTerrainType;
        private int myCapacityPC;
        private int myCapacityVeh;
        private double myAdjDemandVeh;
        private double myAdjDemandPC;
        /// <summary>
        /// Both adjustment factors start at 1 in the constructor. Nothing in this class multiplies
        /// them into demand or capacity, so whoever sets the factors must also fill in the adjusted
        /// fields.
        /// </summary>
        private double myDemandAdjFactor;
        private double myCapacityAdjFactor;
        private double myAdjCapacityPC;
        private double myAdjCapacityVeh;
        /// <summary>
        /// Three entries, all zero until assigned. The TollPlazaCapacity getter hands out this same
        /// array, so writes through it change the segment.
        /// </summary>
        private int[] tollPlazaCapacity;
        /// <summary>
        /// Each ramp array is allocated with one slot. Storing a different number of ramps means
        /// replacing the array through OnRamp or OffRamp.
        /// </summary>
        private RampData[] onRamp;
        private RampData[] offRamp;
        private WeavingDataFlows weaveFlows;
        private WeavingDataInputs weaveInputs;
        private TollPlazaData tollPlaza;
        private ResultsData results;
        private ResultsData parallelPlaza_results;
        private RampQueueOutput[] rampQueueOutput;
        private OversaturatedOutput queueDetails;

        public SegmentData(SegmentType inputCalc, AreaType area)
        {
            // These are allocated first so that none of these fields is null when the constructor
            // returns, even before any data is entered.
            tollPlazaCapacity = new int[3];
            onRamp = new RampData[1];
            offRamp = new RampData[1];
            weaveFlows = new WeavingDataFlows();
            weaveInputs = new WeavingDataInputs();
            tollPlaza = new TollPlazaData();
            results = new ResultsData();
            parallelPlaza_results = new ResultsData();
            rampQueueOutput = new RampQueueOutput[1];
            queueDetails = new OversaturatedOutput();

            textTo = "";
            textFrom = "";
            myLength = 0.0;
            myPctHV = 0;
            myPctRVs = 0;

            segTypeInput = inputCalc;
            segTypeAnalysis = inputCalc;
            // This is the length a new segment keeps; it replaces the 0.0 assigned above.
            myLength = 5280;
            // Both factors start at 1 and auxiliary lanes at 0. SetDefaultValues does not touch
            // these fields, so the values stand for every area type.
            myDemandAdjFactor = 1;
            myCapacityAdjFactor = 1;
            myNumAuxLanes = 0;
            // This runs last, so the area defaults overwrite lane count, posted and free-flow
            // speed, terrain and demand, and any earlier assignment to those fields would be lost.
            SetDefaultValues(area);
        }

        public string From
        {
            get { return textFrom; }
            set { textFrom = value; }
        }

        public string To
        {
            get { return textTo; }
            set { textTo = value; }
        }

        public SegmentType SegTypeInput
        {
            get { return segTypeInput; }
            set { segTypeInput = value; }
        }

        public SegmentType SegTypeAnalysis
        {
            get { return segTypeAnalysis; }
            set { segTypeAnalysis = value; }
        }

        public double Length
        {
            get { return myLength; }
            set { myLength = value; }
        }

        public int NumThruLanes
        {
            get { return myNumThruLanes; }
            set { myNumThruLanes = value; }
        }

        public int NumAuxLanes
        {
            get { return myNumAuxLanes; }
            set { myNumAuxLanes = value; }
        }

        public int PostedSpeed
        {
            get { return myPostedSpeed; }
            set { myPostedSpeed = value; }
        }

        public int FFSpeed
        {
            get { return myFFSpeed; }
            set { myFFSpeed = value; }
        }

        public double FFTravTime
        {
            get { return myFFTravTime; }
            set { myFFTravTime = value; }
        }

        public TerrainType Terrain
        {
            get { return myTerrainType; }
            set { myTerrainType = value; }
        }

        public int DemandVeh
        {
            get { return myDemandVeh; }
            set { myDemandVeh = value; }
        }

        public double DemandPC
        {
            get { return myDemandPC; }
            set { myDemandPC = value; }
        }

        public double AdjDemandPC
        {
            get { return myAdjDemandPC; }
            set { myAdjDemandPC = value; }
        }

        public double AdjDemandVeh
        {
            get { return myAdjDemandVeh; }
            set { myAdjDemandVeh = value; }
        }

        public double DemandAdjFact
        {
            get { return myDemandAdjFactor; }
            set { myDemandAdjFactor = value; }
        }

        public double CapacityAdjFact
        {
            get { return myCapacityAdjFactor; }
            set { myCapacityAdjFactor = value; }
        }

        public int CapacityPC
        {
            get { return myCapacityPC; }
            set { myCapacityPC = value; }
        }

        public int CapacityVeh
        {
            get { return myCapacityVeh; }
            set { myCapacityVeh = value; }
        }

        public double AdjCapacityPC
        {
            get { return myAdjCapacityPC; }
            set { myAdjCapacityPC = value; }
        }

        public double AdjCapacityVeh
        {
            get { return myAdjCapacityVeh; }
            set { myAdjCapacityVeh = value; }
        }

        /// <summary>
        /// The getter returns the stored array itself, not a copy, so callers that change elements
        /// change this segment.
        /// </summary>
        public int[] TollPlazaCapacity
        {
            get { return tollPlazaCapacity; }
            set { tollPlazaCapacity = value; }
        }

        public RampData[] OnRamp
        {
            get { return onRamp; }
            set { onRamp = value; }
        }

        public RampData[] OffRamp
        {
            get { return offRamp; }
            set { offRamp = value; }
        }

        public WeavingDataFlows WeaveFlows
        {
            get { return weaveFlows; }
            set { weaveFlows = value; }
        }

        public WeavingDataInputs WeaveInputs
        {
            get { return weaveInputs; }
            set { weaveInputs = value; }
        }

        public TollPlazaData TollPlaza
        {
            get { return tollPlaza; }
            set { tollPlaza = value; }
        }

        public ResultsData Results
        {
            get { return results; }
            set { results = value; }
        }

        public ResultsData ParallelPlazaResults
        {
            get { return parallelPlaza_results; }
            set { parallelPlaza_results = value; }
        }

        /// <summary>
        /// BackOfQue and SegQueue expose the rampQueueOutput and queueDetails fields under
        /// different names.
        /// </summary>
        public RampQueueOutput[] BackOfQue
        {
            get { return rampQueueOutput; }
            set { rampQueueOutput = value; }
        }

        public OversaturatedOutput SegQueue
        {
            get { return queueDetails; }
            set { queueDetails = value; }
        }

        public double PctHV
        {
            get { return myPctHV; }
            set { myPctHV = value; }
        }

        public double PctRVs
        {
            get { return myPctRVs; }
            set { myPctRVs = value; }
        }

        /// <summary>
        /// Each ParmRanges table is indexed by the enum's integer value, so the area must map to an
        /// index inside every table, or an IndexOutOfRangeException is thrown. Calling this method
        /// again resets only these five values for another area and leaves other fields as they
        /// are.
        /// </summary>
        public void SetDefaultValues(AreaType area)
        {
            NumThruLanes = ParmRanges.NumThruLanesDefault[(int) area];
            PostedSpeed = ParmRanges.PostedSpeedDefault[(int) area];
            FFSpeed = ParmRanges.FFSpeedDefault[(int) area];
            Terrain = ParmRanges.TerrainDefault[(int) area];
            // Demand is AADT times the K factor times the D factor. The cast to int truncates
            // toward zero, so a product of 2500.9 stores 2500.
            DemandVeh = (int) (ParmRanges.AADTDefault[(int) area]
                *ParmRanges.KfactDefault[(int) area]
                *ParmRanges.DfactDefault[(int) area]);
        }
    }
}
