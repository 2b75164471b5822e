/*
 * Holds one freeway's descriptive inputs, demand and truck data, ramp settings and computed
 * results in plain fields behind get/set properties. The constructor sets fixed defaults and then
 * pulls the area-based demand values from the ParmRanges tables through SetDefaultValues, so a new
 * object is ready for analysis without further setup. Result fields start at zero or empty and
 * change only when a caller assigns them. The static InterchangeDensity is shared by every
 * instance rather than stored per freeway.
 */
namespace Freeplan
{
    //Class object containing freeway global data
    public class FreewayData
    {
        
        //Define Freeway Variables
        

        //Roadway global variables
        private int totalSegs;
        private int totalParallelTollPlazas;
        /// <summary>
        /// Not set by the constructor, so it starts at 0.0 until a caller assigns it.
        /// </summary>
        private double totalInterchanges;
        /// <summary>
        /// Static, so one value is shared across all FreewayData objects; setting it while working
        /// on one freeway changes it for every other.
        /// </summary>
        public static double InterchangeDensity;
        private string roadName;
        private string from;
        private string to;
        private TravelDirection dir;
        //Area type by segment
        private AreaType area;
        
        //Volume Data
        private long aadt;
        private int ddhv;
        private double kfactor;
        private double dfactor;
        private double pHF;
        private double locAdjFact;
        //Volume adjustment variable
        private double pctRampVol;
        private bool rampMetering;
        private bool overCap;
        private int maxSerVol;

        //Truck Data
        private double pctHeavyVeh;
        
        //Roadway geometric
        private double length;

        //Results
        private double fFTravTime;
        private double travTime;
        private double avgSpeed;
        private double density;
        private string los;
        private double fFSDelay;
        private double threshDelay;


        /// <summary>
        /// The area is assigned before SetDefaultValues runs because the defaults are looked up by
        /// that area; calling it earlier would index the tables with whatever area the field held
        /// before.
        /// </summary>
        public FreewayData()
        {
            this.roadName = "Sample Freeway";
            this.from = "";
            this.to = "";
            this.dir = TravelDirection.Eastbound;
            this.area = AreaType.LargeUrbanized;
            this.pctRampVol = 0.15;
            this.rampMetering = false;
            this.overCap = false;
            this.totalSegs = 1;
            this.totalParallelTollPlazas = 0;
            // Fills AADT, K, D, DDHV, PHF, the location factor, the heavy-vehicle percent and the
            // maximum service volume for LargeUrbanized.
            SetDefaultValues(this.area);
            this.length = 1.0;
            this.fFTravTime = 0.0;
            this.travTime = 0.0;
            this.avgSpeed = 0.0;
            this.density = 0.0;
            this.los = "";
            this.fFSDelay = 0.0;
            this.threshDelay = 0.0;
        }//end FreewayData

        //Access values
        public int TotalSegs
        {
            get { return totalSegs; }
            set { totalSegs = value; }
        }

        public int TotalParallelTollPlazas
        {
            get { return totalParallelTollPlazas; }
            set { totalParallelTollPlazas = value; }
        }

        public double TotalInterchanges
        {
            get { return totalInterchanges; }
            set { totalInterchanges = value; }
        }

        public string RoadName
        {
            get { return roadName; }
            set { roadName = value; }
        }

        public string From
        {
            get { return from; }
            set { from = value; }
        }

        public string To
        {
            get { return to; }
            set { to = value; }
        }

        public TravelDirection Dir
        {
            get { return dir; }
            set { dir = value; }
        }

        /// <summary>
        /// Assigning Area only stores the value; call SetDefaultValues afterwards if the area-based
        /// defaults should follow the new area.
        /// </summary>
        public AreaType Area
        {
            get { return area; }
            set { area = value; }
        }

        public long AADT
        {
            get { return aadt; }
            set { aadt = value; }
        }


        /// <summary>
        /// DDHV is derived only inside SetDefaultValues, so changing AADT, Kfactor or Dfactor
        /// afterwards leaves it at its old value.
        /// </summary>
        public int DDHV
        {
            get { return ddhv; }
            set { ddhv = value; }
        }

        public double Kfactor
        {
            get { return kfactor; }
            set { kfactor = value; }
        }
        
        public double Dfactor
        {
            get { return dfactor; }
            set { dfactor = value; }
        }

        public double PHF
        {
            get { return pHF; }
            set { pHF = value; }
        }

        public double LocAdjFact
        {
            get { return locAdjFact; }
            set { locAdjFact = value; }
        }

        public double PctHeavyVeh
        {
            get { return pctHeavyVeh; }
            set { pctHeavyVeh = value; }
        }

        public double Length
        {
            get { return length; }
            set { length = value; }
        }

        public double FFTravTime
        {
            get { return fFTravTime; }
            set { fFTravTime = value; }
        }

        public double TravTime
        {
            get { return travTime; }
            set { travTime = value; }
        }

        public double AvgSpeed
        {
            get { return avgSpeed; }
            set { avgSpeed = value; }
        }

        public double Density
        {
            get { return density; }
            set { density = value; }
        }

        public string LOS
        {
            get { return los; }
            set { los = value; }
        }

        public double FFSDelay
        {
            get { return fFSDelay; }
            set { fFSDelay = value; }
        }

        public double ThreshDelay
        {
            get { return threshDelay; }
            set { threshDelay = value; }
        }

        public double PctRampVol
        {
            get { return pctRampVol; }
            set { pctRampVol = value; }
        }

        public bool RampMetering
        {
            get { return rampMetering; }
            set { rampMetering = value; }
        }

        public bool OverCap
        {
            get { return overCap; }
            set { overCap = value; }
        }

        public int MaxSerVol
        {
            get { return maxSerVol; }
            set { maxSerVol = value; }
        }

        /// <summary>
        /// Set default freeway data values depending on the area type.
        /// </summary>
        /// <param name="area">Enumerated area type.</param>
        public void SetDefaultValues(AreaType area)
        {
            
            // Each table is indexed by the enum's integer value, so every ParmRanges array needs
            // an entry at that position or this throws IndexOutOfRangeException.
            this.aadt = ParmRanges.AADTDefault[(int)area];
            this.kfactor = ParmRanges.KfactDefault[(int)area];
            this.dfactor = ParmRanges.DfactDefault[(int)area];
            // Directional design hour volume is AADT times K times D, with the fraction dropped by
            // the int cast; for example 80000 * 0.1 * 0.5 gives 4000, and a product of 4000.7
            // would also give 4000.
            this.ddhv = (int)(this.aadt * this.kfactor * this.dfactor);
            this.pHF = ParmRanges.PHFDefault[(int)area];
            this.locAdjFact = ParmRanges.LocAdjFactDefault[(int)area];
            this.pctHeavyVeh = ParmRanges.PctHVDefault[(int)area];
            this.maxSerVol = ParmRanges.MaxSerVol[(int)area];
        }//end SetDefaultValues
    }//end Freeway class
}
