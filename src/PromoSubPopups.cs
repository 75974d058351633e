/// <summary>
/// The offers; PromoData matches the top offer against these values.
/// </summary>
public enum PromoSubPopups
{
	None,
	SaleStarter,
	SaleAllChars,
	SaleCoins,
	SaleAllCharNCoins
}
