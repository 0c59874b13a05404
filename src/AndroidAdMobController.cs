/*
 * Enumerations with fixed integer values for banner sizes, targeting gender and in-app purchase
 * resolution results.
 */
using UnityEngine;

public enum GADBannerSize {
	BANNER = 1,
	SMART_BANNER = 2,
	FULL_BANNER = 3,
	LEADERBOARD = 4,
	MEDIUM_RECTANGLE = 5
};

public enum GoogleGenger {
	
	Unknown = 2,
	Male = 1,
	Female = 0
};


public enum GADInAppResolution {
	
	RESOLUTION_SUCCESS = 0,
	RESOLUTION_FAILURE = 1,
	RESOLUTION_INVALID_PRODUCT = 2,
	RESOLUTION_CANCELLED = 3
	
	
};
