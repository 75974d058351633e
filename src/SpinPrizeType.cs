/*
 * None is 0, coin prizes take 1 to 5 and cup prizes take 6 and 7.
 */
using UnityEngine;

public enum SpinPrizeType
{
	None,
	CoinsX100,
	CoinsX500,
	CoinsX1000,
	CoinsX2500,
	CoinsX100000,
	CupsX100,
	CupsX200
}
