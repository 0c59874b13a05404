/*
 * Integer-backed enumerations for Google Play Games, Android activity and dialog results,
 * purchases, screen positions, quests, camera capture, real-time multiplayer, requests and
 * logging. Most members carry explicit values, so casting between these enums and their integer
 * codes does not depend on the order the members are listed in.
 */
using UnityEngine;


//--------------------------------------
//  Google Play Games
//--------------------------------------


public enum GPAchievementState {
	STATE_UNLOCKED 		= 0,
	STATE_REVEALED 		= 1,
	STATE_HIDDEN		= 2
};

public enum GPAchievementType {
	TYPE_STANDARD 			= 0,
	TYPE_INCREMENTAL 		= 1
};


public enum GPBoardTimeSpan {
	/// <summary>
	/// Listed from largest to smallest, but the explicit values still fix TODAY at 0, WEEK at 1 and
	/// ALL_TIME at 2.
	/// </summary>
	ALL_TIME		=  2,
	WEEK			=  1,
	TODAY			=  0
};

public enum GPCollectionType {
	GLOBAL			=  0,
	FRIENDS			=  1
};

//Connection state constants
public enum GPConnectionState {
	STATE_UNCONFIGURED 		= 0,
	STATE_DISCONNECTED 		= 1,
	STATE_CONNECTING 		= 2,
	STATE_CONNECTED 		= 3
};


//Result Codes
public enum GP_GamesActivityResultCodes {
	/// <summary>
	/// The first three match Android's Activity result codes: OK is -1, canceled is 0 and first
	/// user is 1. The game-specific codes start at 10001.
	/// </summary>
	RESULT_OK 					= -1,
	RESULT_CANCELED 			= 0,
	RESULT_FIRST_USER 			= 1,

	RESULT_RECONNECT_REQUIRED 	= 10001,
	RESULT_SIGN_IN_FAILED 		= 10002,
	RESULT_LICENSE_FAILED 		= 10003,
	RESULT_APP_MISCONFIGURED 	= 10004,
	RESULT_LEFT_ROOM 			= 10005,
	RESULT_NETWORK_FAILURE 		= 10006,
	RESULT_SEND_REQUEST_FAILED 	= 10007,
	RESULT_INVALID_ROOM 		= 10008
};

public enum GP_AppStateStatusCodes {
	STATUS_OK 						= 0,
	STATUS_INTERNAL_ERROR 			= 1,
	STATUS_CLIENT_RECONNECT_REQUIRED = 2,
	STATUS_NETWORK_ERROR_STALE_DATA = 3,
	STATUS_NETWORK_ERROR_NO_DATA 	= 4,
	STATUS_NETWORK_ERROR_OPERATION_DEFERRED = 5,
	STATUS_NETWORK_ERROR_OPERATION_FAILED 	= 6,
	STATUS_DEVELOPER_ERROR 						= 7,
	/// <summary>
	/// The values jump from 7 to 14 and then to 2000, so casting an integer that falls in a gap
	/// gives an enum value with no name.
	/// </summary>
	STATUS_INTERRUPTED 							= 14,
	STATUS_TIMEOUT 								= 15,
	STATUS_WRITE_OUT_OF_DATE_VERSION 			= 2000,
	STATUS_WRITE_SIZE_EXCEEDED 					= 2001,
	STATUS_STATE_KEY_NOT_FOUND 					= 2002,
	STATUS_STATE_KEY_LIMIT_EXCEEDED 			= 2003
};
	



public enum FacebookProfileImageSize {
	/// <summary>
	/// These members have no explicit values, so large is 0, normal 1, small 2 and square 3.
	/// ToString yields the lowercase names.
	/// </summary>
	large, normal, small, square
}; 


public enum AdroidActivityResultCodes {
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1
};


public enum AndroidDialogResult {
	YES = 0,
	NO = 1,
	RATED = 2,
	REMIND = 3,
	DECLINED = 4,
	CLOSED = 5
};


public enum GooglePurchaseState {
	PURCHASED = 0,
	CANCELED = 1,
	REFUNDED = 2
}


public enum ScreenPosition {
	/// <summary>
	/// A three-by-three grid numbered as row times three plus column, so LowerMiddle is row 2,
	/// column 1: 2*3+1 = 7.
	/// </summary>
	UpperLeft = 0,
	UpperMiddle = 1,
	UpperRight = 2,
	Left = 3,
	Middle = 4,
	Right = 5,
	LowerLeft = 6,
	LowerMiddle = 7,
	LowerRight = 8
};


// Quests API

//Sort Order for Quests
public enum GP_QuestSortOrder {
	SORT_ORDER_RECENTLY_UPDATED_FIRST 	= 0,
	SORT_ORDER_ENDING_SOON_FIRST 		= 1	
};

	
//Quest States

public enum GP_QuestState {
	/// <summary>
	/// Numbering starts at 1, so the default value 0 has no name.
	/// </summary>
	STATE_UPCOMING 	= 1,
	STATE_OPEN 		= 2,
	STATE_ACCEPTED 	= 3,	
	STATE_COMPLETED = 4,
	STATE_EXPIRED 	= 5,
	STATE_FAILED 	= 6
};


// Camera request codes
public enum AN_CameraCaptureType {
	Thumbnail = 0,
	FullSizePhoto = 1
};


	
//--------------------------------------
//  RealTimeMultiplayer
//--------------------------------------	

public enum GP_RTM_MessageType {
	Reliable = 0,
	Unreliable = 1
};

public enum GP_RTM_RoomStatus {
	/// <summary>
	/// ROOM_VARIANT_DEFAULT sits at -1, below the four room statuses 0 to 3.
	/// </summary>
	ROOM_VARIANT_DEFAULT = -1,
	ROOM_STATUS_INVITING = 0,
	ROOM_STATUS_AUTO_MATCHING = 1,
	ROOM_STATUS_CONNECTING = 2,
	ROOM_STATUS_ACTIVE = 3,
};
	
public enum GP_RTM_ParticipantStatus {
	STATUS_NOT_INVITED_YET = 0,
	STATUS_INVITED = 1,
	STATUS_JOINED = 2,
	STATUS_DECLINED = 3,
	STATUS_LEFT = 4,
	STATUS_FINISHED = 5,
	STATUS_UNRESPONSIVE = 6
};
	
public enum GP_RTM_PackageType {
	RELIABLE = 0,
	UNRELIABLE = 1
};

	//--------------------------------------
	//  Requests
	//--------------------------------------
	
public enum GPGameRequestType {
	TYPE_GIFT 	= 1,
	TYPE_WISH 	= 2
};
	
public enum GPLogLevel {
	/// <summary>
	/// Values rise with severity, so a numeric comparison such as level &gt;= WARNING orders them.
	/// </summary>
	VERBOSE = 0,
	INFO	= 1,
	WARNING = 2,
	ERROR 	= 3
};
