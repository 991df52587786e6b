/*
 * Sends the store object's three messages first while the store answers unpaid, when no saved
 * value may change, then while it answers paid, checking each effect on the saved flag and coins.
 */
using Billing;
using UnityEngine;
using Xunit;

/// <summary>IAPPersistentObject, reached by BroadcastMessage as MainMenu and ScoreSceneScript reach it.</summary>
public class PurchaseTests : GameTest
{
	[Fact]
	public void OnlyAPaidStoreAnswerRemovesAdsRestoresThemOrAddsACoinPack()
	{
		// Index 0 sent with TryToPurchaseProduct picks "removeads" from this list.
		Build(() => new GameObject("IAPPersistentObject").AddComponent<IAPPersistentObject>().productIds = new[] { "removeads" });
		GameObject store = GameObject.Find("IAPPersistentObject");
		store.BroadcastMessage("TryToPurchaseProduct", 0);
		store.BroadcastMessage("TryToRestorePurchases");
		store.BroadcastMessage("TryToConsumeProduct", "1500coinsjumpybit");
		Assert.Equal(0, PlayerPrefs.GetInt("playerMadeAPurchase"));
		Assert.Equal(0, PlayerPrefs.GetInt("goldCoins"));
		Assert.Contains("[billing] purchase removeads: unpaid", Printed);

		BillingService.paid = true;
		store.BroadcastMessage("TryToPurchaseProduct", 0);
		Assert.Equal(1, PlayerPrefs.GetInt("playerMadeAPurchase"));
		// The flag is cleared so that the restore must set it again on its own.
		PlayerPrefs.SetInt("playerMadeAPurchase", 0);
		store.BroadcastMessage("TryToRestorePurchases");
		Assert.Equal(1, PlayerPrefs.GetInt("playerMadeAPurchase"));
		PlayerPrefs.SetInt("goldCoins", 20);
		store.BroadcastMessage("TryToConsumeProduct", "1500coinsjumpybit");
		// The coin pack adds 1500 to the 20 already saved, giving 1520.
		Assert.Equal(1520, PlayerPrefs.GetInt("goldCoins"));
	}
}
