namespace Artplan
{
    /// <summary>
    /// This class includes all multimodal or supporting functions and calculations.
    /// </summary>
    public class CalculationsMM
    {

        /// <summary>
        /// Returns the proportion of on-street parking that is occupied, given the parking activity level.
        /// </summary>
        /// <param name="onStreetParking"></param>
        /// <param name="parkingActivity"></param>
        /// <returns></returns>
        public static double PropOnStreetParkingOccupied(bool onStreetParking, ParkingActivityLevel parkingActivity)
        {
            // With no on-street parking the activity level is ignored and the table value at index
            // 0 is returned.
            if (!onStreetParking)
                return ConstantTable.GetDouble(0);
            else
            {
                // The activity level is compared by its enum integer against table entries. A
                // level that matches neither entry falls through to the last branch, so an added
                // enum member gets that value without any error.
                if ((int)parkingActivity == ConstantTable.GetInt(0))
                    return ConstantTable.GetDouble(220);
                else
                    if ((int)parkingActivity == ConstantTable.GetInt(1))
                        return ConstantTable.GetDouble(8);
                    else
                        return ConstantTable.GetDouble(79);
            }


        }

        /// <summary>
        /// This function calculates the width of an outside lane that is at least 14.0 feet wide or narrower than 14.0 width to determine if the outside lane is shared.
        /// </summary>
        /// <param name="laneWidthCategory"></param>
        /// <param name="laneWidth"></param>
        /// <returns></returns>
        public static int WidthOutsideLane(OutLaneWidth laneWidthCategory, int laneWidth)
        {
            // Category 0 is tested before the table-driven comparisons, so it wins even if a table
            // entry also equals 0. The caller's laneWidth is returned only when no category
            // matches, so it matters only for the remaining categories.
            if ((int)laneWidthCategory == 0)
                return ConstantTable.GetInt(10);
            if ((int)laneWidthCategory == ConstantTable.GetInt(0))
                return ConstantTable.GetInt(11);
            if ((int)laneWidthCategory == ConstantTable.GetInt(1))
                return ConstantTable.GetInt(12);
            return laneWidth;
        }


        /// <summary>
        /// This function calculates the width of the shoulder given whether on-street parking is available.
        /// </summary>
        /// <param name="onStreetParking"></param>
        /// <returns></returns>
        public static double WidthShoulder(bool onStreetParking)
        {
            // This starts at the no-parking width; only parking changes it.
            double output = ConstantTable.GetDouble(0);
            if (onStreetParking)
                output = ConstantTable.GetDouble(15);
            return output;
        }


        /// <summary>
        /// This function calculates the effective total width, which is often used in various LOS thresholds.
        /// </summary>
        /// <param name="majorStreetFlowRate"></param>
        /// <param name="median"></param>
        /// <param name="Wt"></param>
        /// <returns></returns>
        public static double WidthEffectiveTotal(double majorStreetFlowRate, MedianType median, double Wt)
        {
            // Wt comes back unchanged above the flow threshold, or for the median type whose
            // integer equals table entry 1. At or below the threshold, the width is scaled by a
            // factor that falls linearly as flow rises.
            if (majorStreetFlowRate > ConstantTable.GetDouble(228) || (int)median == ConstantTable.GetInt(1))
                return Wt;
            else
                //piecewise linear reduction in effective width of need to cross
                return Wt * (ConstantTable.GetDouble(53) - ConstantTable.GetDouble(229) * majorStreetFlowRate);
        }


        /// <summary>
        /// This function calculates the total width of the context zone.
        /// </summary>
        /// <param name="propParking"></param>
        /// <param name="Wol"></param>
        /// <param name="Wbl"></param>
        /// <param name="Wos"></param>
        /// <returns></returns>
        public static double WidthTotal(double propParking, double Wol, double Wbl, double Wos)
        {
            // This is an exact floating-point equality. Wos is added only when the parking
            // proportion equals the table value exactly; any other proportion, however small,
            // leaves the shoulder out.
            if (propParking == ConstantTable.GetDouble(0))
                return Wol + Wbl + Wos;
            else
                return Wol + Wbl;
        }

        /// <summary>
        /// Converts multimodal LOS points to LOS letter grade
        /// </summary>
        /// <param name="LOSpoints"></param>
        /// <returns></returns>
        public static string MultimodalLOS(double LOSpoints)
        {
            // Grades are bands over ParmRanges.ThreshBikePed at table-supplied indexes, so the
            // thresholds must rise across those indexes or some letters can never be reached. Each
            // band excludes its lower bound and includes its upper, so a value equal to a
            // threshold gets the better grade. NaN fails every comparison and falls through to
            // "F".
            string LOSchar;
            if (LOSpoints <= ParmRanges.ThreshBikePed[ConstantTable.GetInt(0)])
                LOSchar = "A";
            else
                if (LOSpoints > ParmRanges.ThreshBikePed[ConstantTable.GetInt(0)]
                && LOSpoints <= ParmRanges.ThreshBikePed[ConstantTable.GetInt(1)])
                    LOSchar = "B";
                else
                    if (LOSpoints > ParmRanges.ThreshBikePed[ConstantTable.GetInt(1)]
                    && LOSpoints <= ParmRanges.ThreshBikePed[ConstantTable.GetInt(3)])
                        LOSchar = "C";
                    else
                        if (LOSpoints > ParmRanges.ThreshBikePed[ConstantTable.GetInt(3)]
                        && LOSpoints <= ParmRanges.ThreshBikePed[ConstantTable.GetInt(14)])
                            LOSchar = "D";
                        else
                            if (LOSpoints > ParmRanges.ThreshBikePed[ConstantTable.GetInt(14)]
                            && LOSpoints <= ParmRanges.ThreshBikePed[ConstantTable.GetInt(15)])
                                LOSchar = "E";
                            else
                                LOSchar = "F";
            // This is checked after grading, so the sentinel value overrides any letter. It must
            // match the table value exactly.
            if (LOSpoints == ConstantTable.GetDouble(7))
                LOSchar = "N/A";
            return LOSchar;
        }
    }
}
