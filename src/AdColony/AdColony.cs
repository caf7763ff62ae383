using UnityEngine;

namespace AdColony
{
	/// <summary>
	/// Orientations an AdColony ad may support. The numeric values are fixed integers.
	/// </summary>
	public enum AdOrientationType
	{
		AdColonyOrientationPortrait = 0, //!< The AdColony ad is portrait only
		AdColonyOrientationLandscape = 1, //!< The AdColony ad is landscape only
		AdColonyOrientationAll = 2 //!< The AdColony ad supports both portrait and landscape (will trigger an orientation change)
	}
	/// <summary>
	/// Marital status categories used for ad targeting metadata, with Unknown as 0.
	/// </summary>
	public enum AdMetadataMaritalStatusType
	{
		Unknown = 0,
		Single = 1,
		Married = 2
	}
	/// <summary>
	/// Education level categories for ad targeting, ordered from lowest to highest, with Unknown as
	/// 0.
	/// </summary>
	public enum AdMetadataEducationLevelType
	{
		Unknown = 0,
		GradeSchool = 1,
		SomeHighSchool = 2,
		HighSchool = 3,
		SomeCollege = 4,
		AssociateDegree = 5,
		BachelorDegree = 6,
		GraduateDegree = 7
	}
	/// <summary>
	/// Gender categories for ad targeting metadata, with Unknown as 0.
	/// </summary>
	public enum AdMetadataGenderType
	{
		Unknown = 0,
		Male = 1,
		Female = 2
	}
}
