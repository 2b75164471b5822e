/*
 * Holds the traffic inputs and capacities for one highway and fills them with defaults on
 * creation. The constructor reads K, D, PHF and heavy-vehicle percentage from ParmRanges arrays
 * indexed by the area type's integer value. It then picks a location factor and computes base and
 * adjusted capacity for multilane or two-lane analysis; any other analysis type leaves those three
 * at zero.
 */
namespace Highplan
{
    public class HighwayData
    {
        /// <summary>
        /// Static counts shared by every instance rather than kept per highway.
        /// </summary>
        public static int TotalInts;
        public static int TotalSegs;
        public HighwayData(AnalysisType analType, AreaType area, int hwyClass)
        {
            // Set default values
            K = ParmRanges.KfactDefault[(int)area];
            D = ParmRanges.DfactDefault[(int)area];
            PHF = ParmRanges.PHFDefault[(int)area];
            pctHV = ParmRanges.PctHVDefault[(int)area];

            // Calculate base and adjusted capacity
            if (analType == AnalysisType.MultilaneSegment)
            {
                // Index 1 of the location-factor defaults is used only for rural undeveloped
                // areas; every other area takes index 0.
                if (area == AreaType.RuralUndeveloped)
                    LAF = ParmRanges.LAFmultiLaneDefault[1];
                else
                    LAF = ParmRanges.LAFmultiLaneDefault[0];

                baseCapacity = CalcsMultiLane.GetBaseCapacityPerLane(ParmRanges.FFSpeedDefault[(int)area]);
                // Adjusted capacity assumes level terrain, no left-turn impact and no median, so
                // the median term cuts it by 5%. For example, base 2000 with 10% heavy vehicles
                // and factor 1.0 gives 1810.
                capacity = CalcsMultiLane.CalcAdjustedCapacity(baseCapacity, TerrainCategory.Level, pctHV, false, false, LAF);
            }
            else if (analType == AnalysisType.TwoLaneFacility || analType == AnalysisType.TwoLaneSegment)
            {
                if (area == AreaType.RuralUndeveloped)
                    LAF = ParmRanges.LAFtwoLaneDefault[1];
                else
                    LAF = ParmRanges.LAFtwoLaneDefault[0];

                baseCapacity = ParmRanges.TwoLaneBaseCapacityDefault;
                // Two-lane adjusted capacity comes from ExhibitTables.ComputeRoundedValue, which
                // is also given the highway class.
                capacity = ExhibitTables.ComputeRoundedValue(hwyClass, baseCapacity, TerrainCategory.Level, pctHV, false, false, LAF);
            }

            results = new ResultsData();
        }
        /// <summary>
        /// Length is not set by the constructor and starts at 0.
        /// </summary>
        private double len;
        public double Kfactor
        {
            get { return K; }
            set {K = value;}
        }
        private double K;
        public double Dfactor
        {
            get { return D; }
            set { D = value; }
        }
        private double D;
        public double PHF
        {
            get { return phf; }
            set { phf = value; }
        }
        private double phf;
        public double PctHeavyVeh
        {
            get { return pctHV; }
            set { pctHV = value; }
        }
        private double pctHV;
        public double LocAdjFactor
        {
            get { return LAF; }
            set { LAF = value; }
        }
        private double LAF;
        public int BaseCapacity
        {
            get { return baseCapacity; }
            set { baseCapacity = value; }
        }
        private int baseCapacity;
        public int AdjCapacity
        {
            get { return capacity; }
            set { capacity = value; }
        }
        private int capacity;
        public double Length
        {
            get { return len; }
            set { len = value; }
        }
        private int maxServVol;
        public int MaxSerVol
        {
            get { return maxServVol; }
            set { maxServVol = value; }
        }
        private ServiceMeasure losMOE;
        public ServiceMeasure LOSMOE
        {
            get { return losMOE; }
            set { losMOE = value; }
        }
        private ResultsData results;
        public ResultsData Results
        {
            get { return results; }
            set { results = value; }
        }
    }
}
