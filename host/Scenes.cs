// The scenes, as the engine would load them: each builder makes the objects that the scripts look
// up and use, with their names, tags, components and inspector fields. Pictures are blank
// placeholder sprites with names.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Grid cell of the next button. It is shared by every scene build and never reset, so buttons
	/// keep getting new cells across scene loads. The grid is 10 by 10 cells, 2 units apart, so
	/// positions repeat after 100 buttons.
	/// </summary>
	static int slot;

	/// <summary>Registers the scenes in build order, the prefabs the scripts load and the device's display.</summary>
	public static void Register()
	{
		AndroidJavaObject.SetDisplay(1080, 1920, 480);
		// Registration order is the build index that kept behaviours get in OnLevelWasLoaded: logo
		// 0, menu 1, game 2, bet 3, multiplayer 4, score 5.
		Engine.Scene("acc_logoScene", Logo);
		Engine.Scene("acc_mainMenuScene", Menu);
		Engine.Scene("acc_mainGameScene", Round);
		Engine.Scene("acc_betScene", Bet);
		Engine.Scene("acc_multiplayerOnline", Multiplayer);
		Engine.Scene("acc_scoreScene", Shop);
		// Engine.Resource takes these objects out of the scene. LoadLevel never destroys them and
		// Screen never shows them; only copies made by Instantiate take part in the game.
		Resource("MultipliedScore_TextMesh").AddComponent<multipliedScore_TextMeshScript>();
		// Engine.Resource stores the key as the whole string, trailing space included, so a load
		// has to use it exactly.
		GameObject minusOne = Resource("-1Score_TextMesh ");
		minusOne.GetComponent<TextMesh>().text = "-1";
		minusOne.AddComponent<ParicleDestroyScript>();
		GameObject explosion = new GameObject("Particles_Explosion");
		Engine.Resource(explosion.name, explosion);
		explosion.AddComponent<SpriteRenderer>().sprite = new Sprite("explosion");
		explosion.AddComponent<ParicleDestroyScript>();
	}

	static void Logo()
	{
		// Everything built with Kept carries DontDestoryObjectBetweenLevels on its own root
		// object.
		Picture(Make("Logo"), "logo");
		Make("LogoScene").AddComponent<LogoScene>();
		GlobalSettingsAndVariables settings = Make("GlobalSettingsAndVariables").AddComponent<GlobalSettingsAndVariables>();
		settings.appstore = AppStores.google;
		// Each string setting holds its own field name, so any text built from a setting shows
		// which field it came from. Fields whose names start with moreGamesPage or rateGameLink
		// get that name inside a web-address form instead.
		foreach (FieldInfo field in typeof(GlobalSettingsAndVariables).GetFields().Where(f => f.FieldType == typeof(string)))
			field.SetValue(settings, field.Name.StartsWith("moreGamesPage") || field.Name.StartsWith("rateGameLink") ? "https://example.com/" + field.Name : field.Name);
		// AudioSource.Play prints its object's name, and each child is named after its field, so
		// sounds show up in the output by field name.
		Speakers<Sounds>();
		Speakers<Voices>();
		Kept<AdmobPersistentObject>().debugText = Text("DebugText");
		Kept<ChartboostPersistentObject>();
		// Only index 0 exists, and TryToRestorePurchases always checks productIds[0], so this one
		// entry is the remove-ads product.
		Kept<IAPPersistentObject>().productIds = new[] { "removeads" };
		Kept<CheckInternetConnection>();
	}

	static void Menu()
	{
		MainMenu menu = Make("MainMenu").AddComponent<MainMenu>();
		menu.totalCashText = Text("TotalCashText");
		// No field holds these two buttons; they can be reached only by tapping their names.
		Button("PlayGameButton");
		Button("2PlayGameButton");
		menu.exitGameButton = Button("ExitGameButton");
		menu.restorePurchasesButton = Button("RestorePurchasesButton");
		menu.removeAdsButton = Button("RemoveAdsButton");
		// z 10 puts the background behind the shade at z 9 and the eyes at z 4.
		GameObject background = Make("Background", null, 10);
		Picture(background, "background1");
		BackGroundChangingScript backgrounds = background.AddComponent<BackGroundChangingScript>();
		backgrounds.newSprite1 = new Sprite("background1");
		backgrounds.newSprite2 = new Sprite("background2");
		backgrounds.newSprite3 = new Sprite("background3");
		backgrounds.newSprite4 = new Sprite("background4");
		BackGroundMoveScript move = background.AddComponent<BackGroundMoveScript>();
		move.startPoint = 10;
		move.endPoint = -10;
		GameObject shade = Make("BackgroundShade", null, 9);
		Picture(shade, "shade");
		shade.AddComponent<BackgroundColorchangingScript>();
		CloudSpannerScript clouds = Make("CloudSpanner").AddComponent<CloudSpannerScript>();
		// Clouds start at x 6, at heights between minY -3 and maxY 4.5.
		clouds.transform.position = new Vector3(6, 0, 5);
		clouds.clouds = new[] { Prefab<CloudScript>("cloud") };
		clouds.minY = -3;
		clouds.maxY = 4.5f;
		Grass<BackGrassScript>("BackGrassSpanner", "backGrass", -2);
		Grass<FrontGrassScript>("FrontGrassSpanner", "frontGrass", -3);
		// Picture returns the SpriteRenderer; .gameObject leads back to the object so the script
		// can be added.
		BirdsMoveScript bird = Picture(Make("Bird"), "bird").gameObject.AddComponent<BirdsMoveScript>();
		bird.transform.position = new Vector3(8, 2, 4);
		// A chained assignment: both the minimum size and the minimum speed become 1, and the next
		// line sets both maximums to 2.
		bird.minSize = bird.minSpeed = 1;
		bird.maxSize = bird.maxSpeed = 2;
		bird.startPosition = 8;
		bird.minYpos = -3;
		bird.maxYpos = 4.5f;
		bird.endPosition = -8;
		GameObject eyes = Picture(Make("Eyes", null, 4), "eyes").gameObject;
		eyes.AddComponent<Animation>();
		eyes.AddComponent<EyesScript>();
	}

	static void Round()
	{
		GameObject main = Make("MainGame");
		MainGame game = main.AddComponent<MainGame>();
		game.scoreInGame3DText = Text("CashText");
		game.coinsInGame3DText = Text("CoinsText");
		game.timer3DText = Text("TimerText");
		game.bestScoreGUI3DText = Text("BestText");
		// Hand also builds a shade object, named by its second argument, at z 9 behind the hand.
		PlayerHandScript hand = Hand("PlayerHand", "BGSHADE").AddComponent<PlayerHandScript>();
		hand.tag = "Player";
		hand.textMesh = Text("HandText");
		hand.comboTextMesh = Text("ComboText");
		hand.handSprites = Hands();
		game.PreGamePopUp = PreGamePopUp();
		// The popup's script is handed the MainGame object, not the MainGame component.
		game.PreGamePopUp.AddComponent<ReadyPopupScript>().mainGame = main;
		game.pauseButton = Button("PauseButton");
		game.PausePopUp = Make("PausePopUp");
		Button("ResumeButton", game.PausePopUp);
		Button("RestartButton", game.PausePopUp);
		Button("MainMenuButton", game.PausePopUp);
		game.buttons = AnswerButtons();
		game.YourScorePopUp = Make("YourScorePopUp");
		Button("YourScore", game.YourScorePopUp);
		game.yourScoreText = Text("YourScoreText", game.YourScorePopUp);
		game.totalCashText = Text("TotalCashText", game.YourScorePopUp);
		game.PostGamePopUp = Make("PostGamePopUp");
		game.rateGameButton = PostGameButtons(game.PostGamePopUp);
	}

	static void Bet()
	{
		BetScene bet = Make("BetScene").AddComponent<BetScene>();
		bet.totalCashText = Text("TotalCashText");
		bet.noMoney = Notice("NoMoney", "Not enough cash for this bet");
		bet.noInternet = Notice("NoInternet", "No internet connection");
		// Select keeps the order, so buttons[0] is "10" and buttons[4] is "100000". Each button
		// takes the next grid cell.
		bet.buttons = new[] { "10", "100", "1000", "10000", "100000" }.Select(amount => Button(amount)).ToArray();
		Button("MainMenuButton");
	}

	static void Multiplayer()
	{
		MainGame_Multiplayer game = Make("MainGame_Multiplayer").AddComponent<MainGame_Multiplayer>();
		game.scoreInGame3DText = Text("CashText");
		game.coinsInGame3DText = Text("CoinsText");
		game.timer3DText = Text("TimerText");
		game.totalCashText1 = Text("TotalCashText1");
		game.betAmountText = Text("BetAmountText");
		PlayerHandScript_Multiplayer hand = Hand("PlayerHand", "BGSHADE").AddComponent<PlayerHandScript_Multiplayer>();
		hand.textMesh = Text("HandText");
		hand.comboTextMesh = Text("ComboText");
		hand.handSprites = Hands();
		PlayerHandScript_Player2 hand2 = Hand("PlayerHand2", "BGSHADE2").AddComponent<PlayerHandScript_Player2>();
		hand2.textMesh = Text("HandText2");
		hand2.comboTextMesh = Text("ComboText2");
		hand2.multipliedTextMesh = Text("MultipliedText2");
		hand2.scoreTextMesh = Text("CashText2");
		hand2.minusTextMesh = Text("MinusText2");
		hand2.handSprites = Hands();
		// Made before the popup, so that matchmaking hides the timer before the popup hides matchmaking.
		GameObject timer = Text("Timer").gameObject;
		timer.AddComponent<TimerScript>();
		FindingAPlayer finding = Text("FindingAMatch").gameObject.AddComponent<FindingAPlayer>();
		// Matchmaking is set to last between 2 and 4 seconds.
		finding.minTime = 2;
		finding.maxTime = 4;
		finding.timerGO = timer;
		game.PreGamePopUp = PreGamePopUp();
		game.PreGamePopUp.AddComponent<ReadyPopupScript_2Player>().findAMatch = finding.gameObject;
		Text("Player1Text", game.PreGamePopUp).gameObject.AddComponent<PreGamePopUpText_Player1>();
		Text("Player2Text", game.PreGamePopUp).gameObject.AddComponent<PreGamePopUpText_Player2>();
		Text("PlayerNoText");
		game.buttons = AnswerButtons();
		game.buttons2 = Make("Buttons2");
		for (int i = 1; i <= 5; i++)
			Picture(Make("OpponentButton" + i, game.buttons2), "button" + i);
		game.YourScorePopUp = Make("YourScorePopUp");
		Button("YourScore", game.YourScorePopUp);
		game.whoWinsText = Text("WhoWinsText", game.YourScorePopUp);
		game.player1ScoreText = Text("Player1ScoreText", game.YourScorePopUp);
		game.player2ScoreText = Text("Player2ScoreText", game.YourScorePopUp);
		game.cashGainedOrLost = Text("CashGainedOrLostText", game.YourScorePopUp);
		game.totalCashText = Text("TotalCashText", game.YourScorePopUp);
		game.PostGamePopUp = Make("PostGamePopUp");
		Button("RestartButton", game.PostGamePopUp);
		game.rateGameButton = PostGameButtons(game.PostGamePopUp);
		game.internetConnLost = Notice("InternetConnLost", "Internet connection lost");
	}

	static void Shop()
	{
		ScoreSceneScript score = Make("ScoreSceneScript").AddComponent<ScoreSceneScript>();
		score.coinsInGame3DText = Text("CoinsText");
		score.yourMultiplier3DText = Text("MultiplierText");
		score.coinsRequiredForNextUpgrade = Text("NextUpgradeText");
		score.notEnoughCoins = Notice("NotEnoughCoins", "Not enough coins");
		score.upgradeConfirmation = Make("UpgradeConfirmation");
		Text("UpgradeQuestion", score.upgradeConfirmation).text = "Upgrade the score multiplier?";
		Button("yes", score.upgradeConfirmation);
		Button("no", score.upgradeConfirmation);
		foreach (string name in new[] { "PlayAgainButton", "MainMenuButton", "500Coins", "1500Coins", "3000Coins", "UpgradeScoreMultiplierButton" })
			Button(name);
		Text("Tip").gameObject.AddComponent<TipScript>();
	}

	/// <summary>
	/// z sets depth; a lower z is nearer the viewer.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float z = 0)
	{
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(0, 0, z);
		if (parent != null)
			made.transform.parent = parent.transform;
		return made;
	}

	static TextMesh Text(string name, GameObject parent = null)
	{
		GameObject made = Make(name, parent);
		// The MeshRenderer is the renderer that Screen checks, so disabling it hides the text
		// while the object stays active.
		made.AddComponent<MeshRenderer>();
		return made.AddComponent<TextMesh>();
	}

	static GameObject Notice(string name, string text)
	{
		TextMesh notice = Text(name);
		notice.text = text;
		// Screen lists only objects that are active in the hierarchy, so a notice stays hidden
		// until a script activates it.
		notice.gameObject.SetActive(false);
		return notice.gameObject;
	}

	static SpriteRenderer Picture(GameObject made, string sprite)
	{
		SpriteRenderer picture = made.AddComponent<SpriteRenderer>();
		picture.sprite = new Sprite(sprite);
		return picture;
	}

	/// <summary>A tappable object, at a place of its own so that no two buttons overlap.</summary>
	static GameObject Button(string name, GameObject parent = null)
	{
		GameObject button = Make(name, parent);
		// Example: slot 23 gives x = 23 % 10 * 2 = 6 and y = 23 / 10 % 10 * 2 = 4.
		button.transform.position = new Vector3(slot % 10 * 2, slot / 10 % 10 * 2);
		slot++;
		// An enabled Collider2D, 1 by 1 by default, is what makes the object tappable and listed
		// after "tap:".
		button.AddComponent<Collider2D>();
		return button;
	}

	static GameObject AnswerButtons()
	{
		// The answer buttons are named "1" to "5". They share the parent Buttons, so deactivating
		// that parent hides all five.
		GameObject buttons = Make("Buttons");
		for (int i = 1; i <= 5; i++)
			Button(i.ToString(), buttons);
		return buttons;
	}

	/// <summary>The post-game buttons; returns the rate button.</summary>
	static GameObject PostGameButtons(GameObject popUp)
	{
		foreach (string name in new[] { "PlayAgainButton", "MainMenuButton", "MoreGamesButton", "RemoveAdsButton", "galaxyClash2Promo" })
			Button(name, popUp);
		// The rate button is made last, after the other five, and is the one returned.
		return Button("RateGameButton", popUp);
	}

	/// <summary>In front of everything and covering the screen, so that the first tap lands on it.</summary>
	static GameObject PreGamePopUp()
	{
		// z -10 puts the popup in front. The tag lets scripts find it, and the 1000 by 1000 box
		// covers any position a tap can have.
		GameObject popUp = Make("PreGamePopUp", null, -10);
		popUp.tag = "PreGamePopUp";
		Picture(popUp, "preGamePopUp");
		popUp.AddComponent<Collider2D>().size = new Vector2(1000, 1000);
		return popUp;
	}

	static GameObject Hand(string name, string shade)
	{
		// The shade is made before the hand, so it is registered ahead of the hand in the object
		// list.
		Picture(Make(shade, null, 9), "shade");
		GameObject hand = Make(name);
		Picture(hand, "hand0");
		return hand;
	}

	/// <summary>
	/// Six sprites, hand0 to hand5, so each sprite's index matches the number in its name.
	/// </summary>
	static Sprite[] Hands() { return Enumerable.Range(0, 6).Select(i => new Sprite("hand" + i)).ToArray(); }

	static GameObject Prefab<T>(string name) where T : MonoBehaviour, new()
	{
		// Engine.Prefab takes the object out of the scene before the script is added. The prefab
		// itself never wakes or updates; only its Instantiate copies do.
		GameObject prefab = Engine.Prefab(new GameObject(name));
		Picture(prefab, name);
		prefab.AddComponent<T>();
		return prefab;
	}

	static void Grass<T>(string spanner, string sprite, float y) where T : MonoBehaviour, new()
	{
		GrassSpannerScript grass = Make(spanner).AddComponent<GrassSpannerScript>();
		// The spanner sits at x -11, while new grass appears at x 0 on the same y, at depth z 3.
		grass.transform.position = new Vector3(-11, y);
		grass.spawnPosition = new Vector3(0, y, 3);
		grass.grass = Prefab<T>(sprite);
	}

	static GameObject Resource(string name)
	{
		GameObject resource = new GameObject(name);
		// The object leaves the scene before its text components are added, so it never shows on
		// screen.
		Engine.Resource(name, resource);
		resource.AddComponent<MeshRenderer>();
		resource.AddComponent<TextMesh>();
		return resource;
	}

	static T Kept<T>() where T : MonoBehaviour, new()
	{
		// The object is named after the type, for example "IAPPersistentObject".
		GameObject kept = Make(typeof(T).Name);
		kept.AddComponent<DontDestoryObjectBetweenLevels>();
		return kept.AddComponent<T>();
	}

	/// <summary>Sounds or Voices: one AudioSource a field, each on a child named after its field.</summary>
	static void Speakers<T>() where T : MonoBehaviour, new()
	{
		// Only public fields of type AudioSource are filled; each one gets its own child object
		// under the kept object.
		T speakers = Kept<T>();
		foreach (FieldInfo field in typeof(T).GetFields().Where(f => f.FieldType == typeof(AudioSource)))
			field.SetValue(speakers, Make(field.Name, speakers.gameObject).AddComponent<AudioSource>());
	}
}
