using UnityEngine;

/// <summary>
/// Buys the shop's coin packs from the app store. A paid purchase raises the PlayerPrefs flag that
/// shop.Update polls for that pack; a refused one grants nothing.
/// </summary>
public class InappPurchases : MonoBehaviour 
{
	public void Purchase(string productId)
	{
		if (!AppStore.Buy (productId)) 
		{
			print ("Purchase failed: " + productId);
			return;
		}

		if (productId == "coins_10k") 
		{
			PlayerPrefs.SetString ("Get_Coins", "true");
		}
		else if (productId == "coins_14k") 
		{
			PlayerPrefs.SetString ("Get_sack", "true");
		}
		else if (productId == "coins_20k") 
		{
			PlayerPrefs.SetString ("Get_chest", "true");
		}
		PlayerPrefs.Save ();
	}
}
