/*
 * Plain enumerations of the fixed choices an analysis works with; each member takes its default
 * value, counting up from zero in the order declared.
 */
namespace Highplan
{
	public enum AnalysisType
	{
		TwoLaneSegment,
		MultilaneSegment,
		TwoLaneFacility
	}

	public enum AreaType
	{
		LargeUrbanized,
		Transitioning,
		RuralDeveloped,
		RuralUndeveloped
	}

	public enum ServiceMeasure
	{
		Density,
		PTSF,
		ATS,
		PctFFS,
		PctDelay,
		vcRatio
	}

	public enum StudyPeriod
	{
		StandardK,
		Kother,
		PeakHour
	}

	public enum TerrainCategory
	{
		Level,
		Rolling
	}

	public enum TravelDirection
	{
		Northbound,
		Southbound,
		Westbound,
		Eastbound
	}

	public enum UnsignalControlType
	{
		TwoWayStop,
		AllWayStop
	}
}
