/*
 * Stores one signalized intersection's inputs for a capacity and level-of-service analysis,
 * together with the result values computed from them. Inputs come either from default tables,
 * through the first constructor and SetDefaultValues, or from explicit arguments through the
 * second constructor. Results such as volumes, saturation flow, capacity, v/c ratio, delay, queue
 * ratio and LOS are not computed here. They stay at their C# defaults until a caller sets them
 * through the properties.
 */
namespace Artplan
{
    /// <summary>
    /// Holds the inputs and results of a signalized intersection capacity and LOS analysis.
    /// </summary>
    public class IntersectionData
    {
        //private backing fields
        private string crossStreetName;
        private int cycleLen;
        private double gcThru;
        private double greenLeft;
        private int arvType; //arvl type for each approach
        private int width; //in lane widths
        private double numThLanes;
        private bool isLtBay;
        private LTphasingType ltPhasing;
        private int numLTlanes;
        private int ltBayLen;
        private bool isRtBay;
        private int pctLT; //percentage
        private int pctRT;
        /// <summary>
        /// Neither constructor nor SetDefaultValues sets ltBlockProb or the result fields below it,
        /// except overCap. So they read 0, or null for los, until they are assigned through the
        /// properties.
        /// </summary>
        private int ltBlockProb;
        private double thruVol;
        private double adjThruVol;
        private double residualThruVol;
        private double adjSatFlow;
        private double capacity;
        private double volCapRatio;
        private bool overCap;
        private double ctrlDelay;
        private double qsratio;
        private string los;

        //Constructors
        public IntersectionData(AreaType area, int artClass, SigControlType sigControl)
        {
            crossStreetName = "";
            // The name is left empty rather than null, then every other input is filled from the
            // default tables. area, artClass and sigControl must be valid indices into those
            // tables, or an IndexOutOfRangeException is thrown.
            SetDefaultValues(area, artClass, sigControl);
        }

        /// <summary>
        /// Takes every input directly, with no range checks. Argument order differs from field
        /// order: thruRatio becomes gcThru, ltRatio becomes greenLeft, arrival becomes arvType, and
        /// the only-bay flags become isLtBay and isRtBay.
        /// </summary>
        public IntersectionData(string name, int cycLen, double thruRatio,
                               int arrival, double numThru,
                               int pctLT, int pctRT, bool onlyLTbay,
                               LTphasingType LTphasing, int numLTlanes, int ltBayLen,
                               double ltRatio, bool onlyRTbay, int width)
        {
            crossStreetName = name;
            cycleLen = cycLen;
            gcThru = thruRatio;
            this.arvType = arrival;
            this.numThLanes = numThru;
            this.pctLT = pctLT;
            this.pctRT = pctRT;
            this.isLtBay = onlyLTbay;
            this.ltPhasing = LTphasing;
            this.numLTlanes = numLTlanes;
            this.ltBayLen = ltBayLen;
            this.greenLeft = ltRatio;
            this.isRtBay = onlyRTbay;
            this.width = width;
            overCap = false;
        }

        public string CrossStreetName
        {
            get { return crossStreetName; }
            set { crossStreetName = value; }
        }

        public int CycleLen
        {
            get { return cycleLen; }
            set { cycleLen = value; }
        }

        public double gCthru
        {
            get { return gcThru; }
            set { gcThru = value; }
        }

        public double GreenLeft
        {
            get { return greenLeft; }
            set { greenLeft = value; }
        }

        public int ArvType
        {
            get { return arvType; }
            set { arvType = value; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        public double NumThLanes
        {
            get { return numThLanes; }
            set { numThLanes = value; }
        }

        public bool isLTbay
        {
            get { return isLtBay; }
            set { isLtBay = value; }
        }

        public LTphasingType LTphasing
        {
            get { return ltPhasing; }
            set { ltPhasing = value; }
        }

        public int NumLTlanes
        {
            get { return numLTlanes; }
            set { numLTlanes = value; }
        }

        public int LTbayLen
        {
            get { return ltBayLen; }
            set { ltBayLen = value; }
        }

        public bool isRTbay
        {
            get { return isRtBay; }
            set { isRtBay = value; }
        }

        public int PctLT
        {
            get { return pctLT; }
            set { pctLT = value; }
        }

        public int PctRT
        {
            get { return pctRT; }
            set { pctRT = value; }
        }

        public int LTBlockProb
        {
            get { return ltBlockProb; }
            set { ltBlockProb = value; }
        }

        public double ThruVol
        {
            get { return thruVol; }
            set { thruVol = value; }
        }

        public double AdjThruVol
        {
            get { return adjThruVol; }
            set { adjThruVol = value; }
        }

        public double ResidualThruVol
        {
            get { return residualThruVol; }
            set { residualThruVol = value; }
        }

        public double AdjSatFlow
        {
            get { return adjSatFlow; }
            set { adjSatFlow = value; }
        }

        public double Capacity
        {
            get { return capacity; }
            set { capacity = value; }
        }

        public double vcRatio
        {
            get { return volCapRatio; }
            set { volCapRatio = value; }
        }

        public bool OverCap
        {
            get { return overCap; }
            set { overCap = value; }
        }

        public double CtrlDelay
        {
            get { return ctrlDelay; }
            set { ctrlDelay = value; }
        }

        public double QSratio
        {
            get { return qsratio; }
            set { qsratio = value; }
        }

        public string LOS
        {
            get { return los; }
            set { los = value; }
        }

        /// <summary>
        /// Overwrites every input except the cross-street name from ParmRanges. Cycle length is
        /// looked up by both area and arterial class, arrival type by signal control type, and
        /// left-turn phasing is one shared value; the rest are looked up by area alone. Results
        /// other than overCap are kept, so calling this on an analysed object leaves the earlier
        /// outputs beside the new inputs.
        /// </summary>
        public void SetDefaultValues(AreaType area, int artClass, SigControlType sigControl)
        {
            cycleLen = ParmRanges.CycleLengthDefault[(int)area, artClass];
            // This must follow the cycleLen assignment, because the green ratio is derived from
            // the cycle length just looked up.
            gcThru = Calculations.CalcGreenToCycleLengthRatio(cycleLen);
            arvType = ParmRanges.ArrTypeDefault[(int)sigControl];
            numThLanes = ParmRanges.NumThruLanesDefault[(int)area];
            pctLT = ParmRanges.PctLTDefault[(int)area];
            pctRT = ParmRanges.PctRTDefault[(int)area];
            isLtBay = ParmRanges.ExclLTlaneDefault[(int)area];
            ltPhasing = ParmRanges.LTphasing;
            numLTlanes = ParmRanges.NumLTLanesDefault[(int)area];
            ltBayLen = ParmRanges.LTbayLenDefault[(int)area];
            greenLeft = ParmRanges.gCLeftDefault[(int)area];
            isRtBay = ParmRanges.ExclRTlaneDefault[(int)area];
            width = ParmRanges.IntWidthDefault[(int)area];
            overCap = false;
        }
    }
}
