/*
 * Holds the inputs and computed values for one highway segment, either two-lane or multilane,
 * together with a ResultsData object for its outcomes. There are three constructors: an empty one,
 * one that takes defaults from ParmRanges tables indexed by area type, and one that takes every
 * value explicitly. Both filled constructors get the peak and off-peak directional hourly volumes
 * from AADT through CalcPkHrVol. Both also set the total lane count to twice the lanes per
 * direction. The remaining members are plain properties that other code sets, such as the adjusted
 * length, the directional volume and the effective lengths.
 */
using System.Linq;

namespace Highplan
{
    public class SegmentData
    {
        int numLanesTot;
        int numLanesDir;
        int postSpeed;
        int ffSpeed;
        TerrainCategory terrain;
        bool ltImpact; // 2-lane only
        bool median;  // multilane only
        
        long aadt;
        double pkHrVol;
        double offPkHrVol;

        bool isPassingLane;
        double passLaneLength;
        int pctNoPassZone; // 2-lane only

        ResultsData results;

        ServiceMeasure losMOE;
        double length;
        double adjLength;
        double dirHrVol;

        double upEffLen;
        double downEffLen;

        /// <summary>
        /// Only the results object is created here. Every other field keeps its type default, such
        /// as zero lanes, zero AADT and a null LOS measure.
        /// </summary>
        public SegmentData()
        {
            results = new ResultsData();
        }
        public SegmentData(AnalysisType analType, AreaType area, double pkHrFactor, double directionalSplit)
        {
            // Each default table is indexed by the integer value of the area enum, so every table
            // needs an entry for every area.
            aadt = ParmRanges.AADTDefault[(int)area];
            pkHrVol = CalcPkHrVol(aadt, pkHrFactor, directionalSplit);
            // The off-peak direction uses the complement of the split. With AADT 10000, factor 0.1
            // and split 0.6, the peak volume is 600 and the off-peak volume is 400 vehicles per
            // hour.
            offPkHrVol = CalcPkHrVol(aadt, pkHrFactor, 1.0 - directionalSplit);

            length = ParmRanges.SegmentLengthDefault[(int)area];
            postSpeed = ParmRanges.PostedSpeedDefault[(int)area];
            ffSpeed = ParmRanges.FFSpeedDefault[(int)area];

            terrain = TerrainCategory.Level; // don't use default-- we can only do level from the Create, since we don't know the 
            //grade yet.
            ltImpact = false;
            median = false;
            // Only TwoLaneSegment and MultilaneSegment set the lane count; any other analysis type
            // leaves it at zero, so the total below is also zero. The passing-lane and
            // no-passing-zone fields are set only for two-lane segments.
            if (analType == AnalysisType.TwoLaneSegment)
            {
                numLanesDir = 1;

                isPassingLane = false;
                passLaneLength = 0.0;

                pctNoPassZone = ParmRanges.PctNoPassZoneDefault[(int)area];
            }
            else if (analType == AnalysisType.MultilaneSegment)
            {
                numLanesDir = 2;
            }

            // Total lanes count both directions, so two lanes per direction gives four.
            numLanesTot = numLanesDir * 2;
            results = new ResultsData();
        }

        /// <summary>
        /// Takes every segment value explicitly. numLanes is the count per direction, and the
        /// upstream and downstream effective lengths start at zero.
        /// </summary>
        public SegmentData(int numLanes, long aadt, double pkHrFactor, double directionalSplit, double length, double prevSegLength,
            int posted, int ff, bool leftImpact, bool median, TerrainCategory terrain, bool isPassingLane, 
            double passLaneLength, int PctNoPassZone)
        {

            numLanesDir = numLanes;
            numLanesTot = numLanes * 2;
            postSpeed = posted;
            ffSpeed = ff;
            this.length = length;

            this.aadt = aadt;

            pkHrVol = CalcPkHrVol(aadt, pkHrFactor, directionalSplit);
            offPkHrVol = CalcPkHrVol(aadt, pkHrFactor, 1.0 - directionalSplit);

            this.ltImpact = leftImpact;
            this.median = median;
            this.terrain = terrain;

            this.isPassingLane = isPassingLane;
            this.passLaneLength = passLaneLength;

            this.pctNoPassZone = PctNoPassZone;
            upEffLen = 0.0;
            downEffLen = 0.0;
            
            results = new ResultsData();
        }

        public int NumLanesTot
        {
            get { return numLanesTot; }
            set { numLanesTot = value; }
        }

        public int NumLanesDir
        {
            get { return numLanesDir; }
            set { numLanesDir = value; }
        }

        public int PostSpeed
        {
            get { return postSpeed; }
            set { postSpeed = value; }
        }

        public int FFSpeed
        {
            get { return ffSpeed; }
            set { ffSpeed = value; }
        }

        public TerrainCategory Terrain
        { 
            get { return terrain;}
            set { terrain = value;} 
        }

        public bool LtImpact
        {
            get { return ltImpact; }
            set { ltImpact = value; }
        }

        public bool Median
        {
            get { return median; }
            set { median = value; }
        }

        public long AADT
        {
            get { return aadt; }
            set { aadt = value; }
        }

        public double PkHrVol
        {
            get { return pkHrVol; }
            set { pkHrVol = value; }
        }

        public double OffPkHrVol
        {
            get { return offPkHrVol; }
            set { offPkHrVol = value; }
        }

        public bool IsPassingLane
        {
            get { return isPassingLane; }
            set { isPassingLane = value; }
        }

        public double PassLaneLength
        {
            get { return passLaneLength; }
            set { passLaneLength = value; }
        }

        public int PctNoPassZone
        {
            get { return pctNoPassZone; }
            set { pctNoPassZone = value; }
        }

        public ServiceMeasure LOSMOE
        {
            get { return losMOE; }
            set { losMOE = value; }
        }
        public double Length
        {
            get { return length; }
            set { length = value; }
        }

        public double AdjLength
        {
            get { return adjLength; }
            set { adjLength = value; }
        }

        public double DirHrVol
        {
            get { return dirHrVol; }
            set { dirHrVol = value; }
        }

        public double UpEffLen
        {
            get { return upEffLen; }
            set { upEffLen = value; }
        }
        public double DownEffLen
        {
            get { return downEffLen; }
            set { downEffLen = value; }
        }

        public ResultsData Results
        {
            get { return results; }
            set { results = value; }
        }

        /// <summary>
        /// Multiplies AADT by the peak-hour factor and the directional share, with no rounding, so
        /// the result is generally fractional. The split is expected to lie between 0 and 1, since
        /// the off-peak call passes one minus it.
        /// </summary>
        private double CalcPkHrVol(long aadt, double pkHrFactor, double directionalSplit)
        {
            return aadt * pkHrFactor * directionalSplit;
        }




    }


}
