using System;

namespace Freeplan
{
    /// <summary>
    /// This enum describes the Area Type in freeway evaluation. 
    /// </summary>
    public enum AreaType
    {
        /// <summary>
        /// Only Rural is graded with its own thresholds. All other values use the shared default
        /// table.
        /// </summary>
        LargeUrbanized,
        OtherUrbanized,
        Transitioning,
        Urban,
        Rural
    }

    /// <summary>
    /// This enum describes if the ramp is OnRamp or OffRamp
    /// </summary>
    public enum RampType
    {
        OnRamp,
        OffRamp
    }

    public enum SegmentType
    {
        /// <summary>
        /// No ramp envolved within segment. 
        /// </summary>
        Basic,
        /// <summary>
        /// On Ramp and off ramp is too close. 
        /// </summary>
        RampOverlap,
        /// <summary>
        /// Off Ramp followed by an On Ramp. 
        /// </summary>
        Weaving,
        /// <summary>
        /// The plain ramp values follow Weaving, so inserting a member earlier changes the numeric
        /// value of every member after it.
        /// </summary>
        OnRamp,
        OffRamp,
        TollPlaza,
        Toll_ORT,
        Toll_Trad,
        Toll_ORT_Trad
    }

    public enum TerrainType
    {
        Level,
        Rolling,
        Mountain
    }

    public enum TollPlazaConfigType
    {
        Traditional,
        OpenRoadToll,
        TradAndORT
    }

    public enum TravelDirection
    {
        /// <summary>
        /// Members take their numbers from their position, so any stored numbers depend on this
        /// order.
        /// </summary>
        Northbound, 
        Southbound,
        Westbound,
        Eastbound
    }

    public enum WeaveType
    {
        OneSided,
        TwoSided
    }

    /// <summary>
    /// This enum describes the signal control types
    /// </summary>
    public enum SignalControlType
    {
        Pretimed,
        Actuated
    }

    /// <summary>
    /// This enum describes the signal locations
    /// </summary>
    public enum SignalLocation
    {
        /// <summary>
        /// NoSignal is first, so it has the value 0 and is the default for this type.
        /// </summary>
        NoSignal,
        SignalAtRampEnd,
        SignalDownstream
    }

    /// <summary>
    /// This enum describes the Study Period
    /// </summary>
    public enum StudyPeriod
    {
        /// <summary>
        /// StandardK is the default value, 0.
        /// </summary>
        StandardK,
        Kother,
        PeakHour
    }
}
