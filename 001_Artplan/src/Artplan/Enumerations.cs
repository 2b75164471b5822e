namespace Artplan
{
    /// <summary>
    /// Members count from 0 in listed order, and the ParmRanges default tables are indexed by that
    /// number, so the order follows the project properties list.
    /// </summary>
    public enum AreaType
    {
        Large,
        Other,
        Transitioning,
        Rural
    }

    public enum TravelDirection
    {
        NB,
        SB,
        WB,
        EB
    }

    /// <summary>
    /// Indexes ParmRanges.ArrTypeDefault; the order follows the intersection screen's list.
    /// </summary>
    public enum SigControlType
    {
        Pretimed,
        ActuatedCoordinated,
        FullyActuated
    }

    public enum MedianType
    {
        None,
        NonRestrictive,
        Restrictive
    }

    public enum ParkingActivityLevel
    {
        None,
        Low,
        Medium,
        High
    }

    public enum UnsignalControlType
    {
        TwoWayStop,
        AllWayStop
    }

    public enum LTphasingType
    {
        Protected,
        ProtectedPermissive,
        None
    }

    /// <summary>
    /// Custom is last: every other width category has a fixed width.
    /// </summary>
    public enum OutLaneWidth
    {
        Narrow,
        Typical,
        Wide,
        Custom
    }

    public enum PavementCondition
    {
        Desirable,
        Typical,
        Undesirable
    }

    public enum SidewalkSeparation
    {
        None,
        Adjacent,
        Typical,
        Wide
    }

    /// <summary>
    /// From no bench or shelter (Poor) to shelter and bench (Excellent).
    /// </summary>
    public enum AmenitiesLevel
    {
        Poor,
        Fair,
        Good,
        Excellent
    }

    public enum BusStopType
    {
        NoBusStop,
        TypicalBusStop,
        MajorBusStop
    }

    /// <summary>
    /// StartOver is the isolated signal analysis: one signal on one segment.
    /// </summary>
    public enum ModeType
    {
        Multimodal,
        Auto,
        StartOver
    }

    /// <summary>
    /// PeakHour is the directional hourly demand volume study: volumes are entered by the hour and
    /// no daily volume is derived from them.
    /// </summary>
    public enum StudyPeriod
    {
        Standard,
        Otherk,
        PeakHour
    }

    public enum DirectionType
    {
        PeakDirectionOnly,
        PeakOffPeak
    }

    public enum FFSoption
    {
        UseSpeedLimitAsFFS,
        UseCalcFFS
    }
}
