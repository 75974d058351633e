/*
 * Six news item kinds, from prize at 0 through boost at 5.
 */
using UnityEngine;

public enum NewsListItemType
{
	prize,
	mpFriends,
	mpLeague,
	promo,
	achievement,
	boost
}
