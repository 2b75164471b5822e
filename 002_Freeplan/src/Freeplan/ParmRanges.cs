/*
 * Holds fixed limits and defaults for freeway inputs, mostly as Min, Max and Default constants for
 * each input, plus five-entry default arrays for the auxiliary data lanes. Nothing here computes
 * anything. Constants are compiled into every assembly that references them, while the static
 * arrays are shared fields read at run time.
 */
using System;

namespace Freeplan
{
    public static class ParmRanges
    {
        // general facility length
        public const Int64 FacilityLengthMax = 99;

        // data ranges for basic freeway segments
        public const int AADTmin = 5000;
        public const int AADTmax = 300000;
        /// <summary>
        /// AADTdefault 55000 lies inside 5000 to 300000. It is a separate int constant from the
        /// Int64 array AADTDefault below, whose name differs only in letter case.
        /// </summary>
        public const int AADTdefault = 55000;

        /// <summary>
        /// Urban and rural minimums differ (9.0 versus 9.5) but share one maximum of 15.0. These
        /// are on a percent scale, while KfactDefault below holds fractions such as 0.090.
        /// </summary>
        public const Double Kfact100UrbanMin = 9.0;
        public const Double Kfact100RuralMin = 9.5;
        public const Double Kfact100Max = 15.0;

        public const Double KfactOtherMin = 1.0;
        public const Double KfactOtherMax = 15.0;

        /// <summary>
        /// The peak-hour minimums repeat the Kfact100 minimums, and no peak-hour maximum is
        /// declared here.
        /// </summary>
        public const Double KfactPkHrUrbanMin = 9.0;
        public const Double KfactPkHrRuralMin = 9.5;
        //-----------------
        public const Double DfactMin = 50.1;
        /// <summary>
        /// The range runs from 50.1 to 100 on a percent scale, while DfactDefault below holds
        /// fractions such as 0.547.
        /// </summary>
        public const Double DfactMax = 100.0;
        //-----------------
        public const Double PHFMin = 0.750;
        /// <summary>
        /// Every PHFDefault entry below equals this maximum of 1.000.
        /// </summary>
        public const Double PHFMax= 1.000;
        //---------------             
        public const Double LocAdjFactMin = 0.750;
        public const Double LocAdjFactMax = 1.000;
        //---------------
        public const int DDHVmin = 100;
        public const int DDHVMax = 45000;
        //---------------
        public const int LengthMin = 200;
        public const int LengthMax = 132000;
        public const int LengthDefault = 5280;
        //---------------
        public const int OverlapSegLength = 500;
        public const int OverlapSegLengthMin = 50;
        public const int OverlapSegLengthMax = 1500;
        //--------------
        public const Double InBetweenLenMin = 0.0;
        public const Double InBetweenLenMax = 3000;
        //-------------
        public const int FFSmin = 55;
        public const int FFSmax = 75;
        //-------------
        public const int WeaveSegLengthDefault = 3000;
        public const int WeaveSegLengthMin = 50;
        public const int WeaveSegLengthMax = 25000;
        //------------
        public const Double RampToRampPropDefault = 0.05;
        public const Double RampToRampPropMin = 0.0;
        public const Double RampToRampPropMax = 1.0;
        //------------
        public const int RampSegLengthDefault = 1500;
        public const int RampSegLengthMin = 50;
        public const int RampSegLengthMax = 2000;
        //-------------
        public const int RampDemandMin = 0;
        public const int RampDemandMax = 4400;
        //-------------
        public const int RampPctHVMin = 0;
        public const int RampPctHVMax = 100;
        public const int RampPctHVDefault = 2;
        //-------------
        public const int RampFFSMin = 20;
        public const int RampFFSMax = 75;
        public const int RampFFSDefault = 40;
        //-------------
        public const double RampPropMin = 0;
        /// <summary>
        /// RampPropDefault 0.15 sits inside 0 to 0.20. This range is a fraction, unlike RampPctHV,
        /// which runs from 0 to 100.
        /// </summary>
        public const double RampPropMax = 0.20;
        public const double RampPropDefault = 0.15;
        //-------------
        public const int RampAccelLengthDefault = 1000;
        public const int RampDecelLengthDefault = 450;
        /// <summary>
        /// The acceleration default 1000 and the deceleration default 450 share this one 0 to 1500
        /// range.
        /// </summary>
        public const int RampAccelDecelLengthMin = 0;
        public const int RampAccelDecelLengthMax = 1500;
        //-------------
        public const int TollPlazaLengthMin = 300;
        public const int TollPlazaLengthMax = 5280;
        public const int TollPlazaLengthDefault = 3000;
        //-----------
        public const int TollPlazaNumORTLanesDefault = 3;
        public const int TollPlazaNumORTLanesMin = 0;
        public const int TollPlazaNumORTLanesMax = 6;
        //-----------
        public const int TollPlazaNumManLanesDefault = 3;
        public const int TollPlazaNumManLanesMin = 0;
        public const int TollPlazaNumManLanesMax = 10;
        //-----------
        public const int TollPlazaNumACMLanesDefault = 3;
        public const int TollPlazaNumACMLanesMin = 0;
        public const int TollPlazaNumACMLanesMax = 10;
        //-----------
        public const int TollPlazaNumETCLanesDefault = 0;
        public const int TollPlazaNumETCLanesMin = 0;
        public const int TollPlazaNumETCLanesMax = 2; // not always used for Default, but used for Max
        //-----------
        public const Double TollPlazaManServiceTimeMin = 0.0;
        public const Double TollPlazaManServiceTimeMax = 30;
        //------------
        public const Double TollPlazaACMserviceTimeMin = 0.0;
        public const Double TollPlazaACMserviceTimeMax = 30;
        //------------
        public const Double TollPlazaManPaymentPctMin = 0.0;
        /// <summary>
        /// Manual, ACM and ETC payment shares run from 0 to 100, while TollPlazaPropUsingTradPlaza
        /// below runs from 0 to 1.
        /// </summary>
        public const Double TollPlazaManPaymentPctMax = 100;
        //------------
        public const Double TollPlazaACMpaymentPctMin = 0.0;
        public const Double TollPlazaACMpaymentPctMax = 100;
        //-------------
        public const Double TollPlazaETCpaymentPctMin = 0.0;
        public const Double TollPlazaETCpaymentPctMax = 100;
        //----------------
        public const int TollPlazaETCfreeFlowSpeedMin = 20;
        public const int TollPlazaETCfreeFlowSpeedMax = 50;
        //-------------------
        public const Double TollPlazaPropUsingTradPlazaMin = 0.0;
        public const Double TollPlazaPropUsingTradPlazaMax = 1.0;

        /// <summary>
        /// These are internal rather than public, so only code in this assembly can use them.
        /// </summary>
        internal const int LaneGroupCodeNine = 9;
        internal const int LaneGroupCodeSeven = 7;
        internal const int LaneGroupCodeEight = 8;

        public const string VersionDate = "12/12/2012";

        //---- Auxiliary data lanes -----------------
        // default is basic freeway
        public static Int64[] AADTDefault = { 60000,60000,40000,40000,30000};
        /// <summary>
        /// Arrays cannot be const, so these and AADTDefault above are static fields whose entries
        /// any caller can change. Each holds five entries, and index 0 gives AADT 60000, K 0.090
        /// and D 0.547.
        /// </summary>
        public static Double[] KfactDefault = { 0.090, 0.090, 0.090, 0.105, 0.105 };
        public static Double[] DfactDefault = { 0.547, 0.550, 0.555, 0.555, 0.555 };
        public static Double[] PHFDefault = { 1.00, 1.00, 1.00, 1.00, 1.00 };
        public static Double[] PctHVDefault = { 4, 6, 9, 9, 9 };
        public static Double[] LocAdjFactDefault = { 0.98, 0.96, 0.95, 0.95, 0.9 };
        public static int[] PostedSpeedDefault = { 65, 70, 70, 70, 70 };
        /// <summary>
        /// Each free-flow speed default is the posted speed plus 5 at the same index: 65 gives 70,
        /// and 70 gives 75.
        /// </summary>
        public static int[] FFSpeedDefault = { 70, 75, 75, 75, 75 };
        public static int[] NumThruLanesDefault = { 3, 3, 2, 2, 2 };
        /// <summary>
        /// Without an initializer, this holds five copies of the enum's zero value.
        /// </summary>
        public static TerrainType[] TerrainDefault = new TerrainType[5];
        public static int[] SegmentLengthDefault = { 4, 4, 8, 8, 14 };
        /// <summary>
        /// MaxSerVol has no matching Min or Max constant. Its five entries fall from 2100 to 1800.
        /// </summary>
        public static int[] MaxSerVol = { 2100, 2000, 1900, 1900, 1800};
    }
}
