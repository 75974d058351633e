/*
 * Keeps one record per sale offer and decides which offers may be shown, in what order, and how
 * each is bought. HasPromosToShow counts the showable offers, and that count sets the rotation
 * GetPromos uses to choose which offer moves to the front. StringToPromoEnum maps store item IDs
 * back to offer types.
 */
using System.Collections.Generic;
using UnityEngine;

public class PromoData
{
    private Dictionary<PromoSubPopups, PromoRecord> _promos = new Dictionary<PromoSubPopups, PromoRecord>();

    /// <summary>
    /// Count from the last HasPromosToShow run; until that runs, GetPromos rotates over all four
    /// offers.
    /// </summary>
    private int _availablePromos = 4;

    public PromoData()
    {
        _promos.Add(PromoSubPopups.SaleStarter, new PromoRecord(PromoSubPopups.SaleStarter));
        _promos.Add(PromoSubPopups.SaleAllChars, new PromoRecord(PromoSubPopups.SaleAllChars));
        _promos.Add(PromoSubPopups.SaleCoins, new PromoRecord(PromoSubPopups.SaleCoins));
        _promos.Add(PromoSubPopups.SaleAllCharNCoins, new PromoRecord(PromoSubPopups.SaleAllCharNCoins));
    }

    public bool HasPromosToShow()
    {
        int availableCount = 0;
        foreach (PromoRecord promo in _promos.Values)
        {
            if (promo.ShowPromo())
            {
                availableCount++;
            }
            else
            {
				// A hidden offer whose store price is still empty ends the check at once with
				// false and leaves _availablePromos unchanged.
				if (promo.GetPrice() == string.Empty)
				{
					if (Debug.isDebugBuild)
					{
						Debug.LogError("Price Neatnāca... " + promo.Type);
					}
					return false;
				}
            }
        }
        _availablePromos = availableCount;
        return availableCount > 0;
    }

    public List<PromoRecord> GetPromos(int value)
    {
        List<PromoRecord> list = new List<PromoRecord>();
        // Picks which offer goes first, e.g. value 5 with 4 available gives 1, matched against the
        // enum value of Type. If HasPromosToShow last counted zero, no offer goes first.
        int topIndex = _availablePromos > 0 ? value % _availablePromos : 0;
        PromoRecord topPromo = null;
        foreach (PromoRecord promo in _promos.Values)
        {
            if (!promo.ShowPromo())
            {
                continue;
            }
            if (topIndex == (int)promo.Type)
            {
                topPromo = promo;
                continue;
            }
            // The other showable offers follow the top one in the dictionary's enumeration order.
            list.Add(promo);
        }
        if (topPromo != null)
        {
            list.Insert(0, topPromo);
        }
        return list;
    }

    public void BuyPromo(PromoSubPopups type, bool withCoins = true)
    {
        if (type == PromoSubPopups.None)
        {
            return;
        }
        // Types other than the four added in the constructor are ignored.
        if (!_promos.ContainsKey(type))
        {
            return;
        }
        _promos[type].BuyPromo(withCoins);
    }

    /// <summary>
    /// Reverses the item IDs PromoRecord assigns; null or any other string gives None.
    /// </summary>
    public PromoSubPopups StringToPromoEnum(string value)
    {
        if (value != null)
        {
            switch (value)
            {
                case "offer_1":
                    return PromoSubPopups.SaleStarter;
                case "offer_2":
                    return PromoSubPopups.SaleAllChars;
                case "offer_3":
                    return PromoSubPopups.SaleCoins;
                case "offer_4":
                    return PromoSubPopups.SaleAllCharNCoins;
            }
        }
        return PromoSubPopups.None;
    }
}
