/*
 * The ten base tracks hold 0 to 9, from Track_AS to Track_WS. Their _1 and _2 variants follow in
 * the same order, so a base track at b has _1 at 10 + 2b and _2 at 11 + 2b; for example Track_MI
 * is 3 and Track_MI_1 is 16.
 */
using UnityEngine;

public enum TrackTypes
{
	Track_AS = 0,
	Track_SY,
    Track_NYC,
    Track_MI,
    Track_LO,
    Track_EN,
    Track_TO,
    Track_JP,
	Track_WI,
	Track_WS,
	Track_AS_1,
	Track_AS_2,
	Track_SY_1,
	Track_SY_2,
	Track_NYC_1,
	Track_NYC_2,
	Track_MI_1,
	Track_MI_2,
	Track_LO_1,
	Track_LO_2,
	Track_EN_1,
	Track_EN_2,
	Track_TO_1,
	Track_TO_2,
	Track_JP_1,
	Track_JP_2,
	Track_WI_1,
	Track_WI_2,
	Track_WS_1,
	Track_WS_2
}
