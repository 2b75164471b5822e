/*
 * Holds the movement volumes of a weaving segment as WeavingSegFlows fills them: the four
 * origin–destination flows, the weaving and non-weaving totals and the weaving share of all
 * volume. The empty constructor leaves every value at 0.0, so the values carry meaning only after
 * that split has run. The class has only get/set properties, and changing one movement does not
 * recompute the totals or the ratio.
 */
namespace Freeplan
{
    public class WeavingDataFlows
    {        
        //Base Volumes        
        private double rampToRampVol;
        private double rampToFreewayVol;
        private double freewayToRampVol;
        private double freewayToFreewayVol;        
        private double weavingVol;
        private double nonWeavingVol;                
        /// <summary>
        /// Weaving volume over total volume, between 0 and 1 when all flows are non-negative;
        /// WeavingSegmentCapacity divides by it.
        /// </summary>
        private double weavingVolRatio;

        public WeavingDataFlows()
        {
        }////end WeavingDataFlows

        public double RampToRampVol
        {
            get { return rampToRampVol; }
            set { rampToRampVol = value; }
        }

        public double RampToFreewayVol
        {
            get { return rampToFreewayVol; }
            set { rampToFreewayVol = value; }
        }

        public double FreewayToRampVol
        {
            get { return freewayToRampVol; }
            set { freewayToRampVol = value; }
        }

        public double FreewayToFreewayVol
        {
            get { return freewayToFreewayVol; }
            set { freewayToFreewayVol = value; }
        }

        public double WeavingVol
        {
            get { return weavingVol; }
            set { weavingVol = value; }
        }

        public double NonWeavingVol
        {
            get { return nonWeavingVol; }
            set { nonWeavingVol = value; }
        }

        public double WeavingVolRatio
        {
            get { return weavingVolRatio; }
            set { weavingVolRatio = value; }
        } 
    }
}
