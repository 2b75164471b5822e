/*
 * Holds inputs and results for one signalized intersection along the highway. The parameterless
 * constructor only creates an empty ResultsData, leaving names null and numbers at zero. The full
 * constructor copies the cross-road, cycle, arrival-type, turn-bay and turn-percentage arguments
 * and sets base and adjusted saturation flow to 1900. Neither constructor sets Capacity, ThruVol,
 * PTXL, SigControl, EffGreen or AccelDist; callers assign them through the properties.
 */
namespace Highplan
{
    public class IntersectionData
    {
        public IntersectionData()
        {
            // Results is created in both constructors, so it is not null straight after
            // construction.
            results = new ResultsData();
        }
        public IntersectionData(string cRoadName, int cycleLength, double gCThru, int arvType, bool isLTBay, bool isRTBay, double pctLT, double pctRT)
        {
            crossRoadName = cRoadName;
            // Adjusted saturation flow starts equal to the base of 1900 and stays there until a
            // caller sets AdjSatFlow. The constructor applies no adjustment for turn bays or turn
            // percentages.
            baseSatFlow = 1900;
            adjSatFlow = 1900.0;
            cycleLen = cycleLength;
            gcThru = gCThru;
            this.arvType = arvType;
            isLTbay = isLTBay;
            isRTbay = isRTBay;
            this.pctLT = pctLT;
            this.pctRT = pctRT;
            results = new ResultsData();
        }
        private string crossRoadName;
        public string CrossRdName
        {
            get { return crossRoadName; }
            set { crossRoadName = value; }
        }
        private int baseSatFlow;
        public int BaseSatFlow
        {
            get { return baseSatFlow; }
            set { baseSatFlow = value; }
        }
        private double adjSatFlow;
        public double AdjSatFlow
        {
            get { return adjSatFlow; }
            set { adjSatFlow = value; }
        }
        private double capacity;
        public double Capacity
        {
            get { return capacity; }
            set { capacity = value; }
        }
        private int thruVol;
        public int ThruVol
        {
            get { return thruVol; }
            set { thruVol = value; }
        }
        private bool isLTbay;
        public bool IsLTbay
        {
            get { return isLTbay; }
            set { isLTbay = value; }
        }
        private bool isRTbay;
        public bool IsRTbay
        {
            get { return isRTbay; }
            set { isRTbay = value; }
        }
        private double pctLT;
        public double PctLT
        {
            get { return pctLT; }
            set { pctLT = value; }
        }
        private double pctRT;
        public double PctRT
        {
            get { return pctRT; }
            set { pctRT = value; }
        }
        private double pTXL;
        public double PTXL
        {
            get { return pTXL; }
            set { pTXL = value; }
        }
        private string sigControl;
        public string SigControl
        {
            get { return sigControl; }
            set { sigControl = value; }
        }
        private int cycleLen;
        public int CycleLen
        {
            get { return cycleLen; }
            set { cycleLen = value; }
        }
        private double gcThru;
        /// <summary>
        /// Property gCthru wraps field gcThru, which the full constructor fills from its gCThru
        /// argument.
        /// </summary>
        public double gCthru
        {
            get { return gcThru; }
            set { gcThru = value; }
        }
        private double effGreen;
        public double EffGreen
        {
            get { return effGreen; }
            set { effGreen = value; }
        }
        private int arvType;
        public int ArvType
        {
            get { return arvType; }
            set { arvType = value; }
        }
        private double accelDist;
        public double AccelDist
        {
            get { return accelDist; }
            set { accelDist = value; }
        }
        private ResultsData results;
        public ResultsData Results
        {
            get { return results; }
            set { results = value; }
        }
    }
}
