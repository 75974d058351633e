/*
 * Shares one PromoData and one PromoScheduler across the game and forwards list requests to the
 * data.
 */
using System.Collections.Generic;

public class PromoManager
{
    public static PromoData Data = new PromoData();

    public static PromoScheduler Scheduler = new PromoScheduler();

    public static List<PromoRecord> GetPromosList(int promoID)
    {
        return Data.GetPromos(promoID);
    }
}
