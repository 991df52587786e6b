using UnityEngine;
using Billing;
using System.Text.RegularExpressions;

/// <summary>
/// Answers the purchase buttons: buys remove-ads and the coin packs from the store, and restores a
/// bought remove-ads product.
/// </summary>
public class IAPPersistentObject : MonoBehaviour {

// Product ids as set in the inspector; index 0 is the remove-ads product.
public string[] productIds;

public virtual void  TryToPurchaseProduct ( int index  ){

		// A paying player gets no more ads.
		if(BillingService.Purchase(productIds[index]))
			PlayerPrefs.SetInt("playerMadeAPurchase", 1);
}

public virtual void  TryToRestorePurchases (){

		if(BillingService.IsOwned(productIds[0]))
			PlayerPrefs.SetInt("playerMadeAPurchase", 1);
}

public virtual void  TryToConsumeProduct ( string productId  ){

		// A coin pack's id begins with its number of coins, e.g. 500coinsjumpybit.
		if(BillingService.Purchase(productId))
			PlayerPrefs.SetInt("goldCoins", PlayerPrefs.GetInt("goldCoins") + int.Parse(Regex.Match(productId, "^[0-9]+").Value));
}

}
