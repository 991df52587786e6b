/*
 * Builds small scenes from bare objects instead of the game's scenes and drives each script
 * directly through Engine.Contact, Engine.Frame and Engine.Run. Body gives an object a collider
 * and a tag, and the Player tag is what separates a touch by the player from one by the untagged
 * Rock. Preferences set before Build are already there when the scripts wake, and timings are
 * checked on either side of each expected moment.
 */
using UnityEngine;
using Xunit;

/// <summary>The scripts that no scene places, driven by the engine's frames and contacts.</summary>
public class PickupAndEffectTests : GameTest
{
	[Fact]
	public void PickupsJumpInsideTheirBoundsOnlyWhenThePlayerTouchesThem()
	{
		ScorePickUpScript pickup = null;
		CoinPrefabScript coin = null;
		Build(() =>
		{
			Body("Hand", "Player");
			Body("Rock");
			pickup = Body("Pickup").AddComponent<ScorePickUpScript>();
			coin = Body("Coin").AddComponent<CoinPrefabScript>();
			// Both scripts share the box from x 10 to 20 and y 30 to 40; each must already sit
			// inside it after waking.
			pickup.minX = coin.minX = 10;
			pickup.maxX = coin.maxX = 20;
			pickup.minY = coin.minY = 30;
			pickup.maxY = coin.maxY = 40;
		});
		foreach (Component touched in new Component[] { pickup, coin })
		{
			Vector3 start = touched.transform.position;
			Assert.InRange(start.x, 10, 20);
			Assert.InRange(start.y, 30, 40);
			// A touch by the untagged Rock must leave the position unchanged; only the
			// Player-tagged Hand moves it, to a new point inside the same box.
			Engine.Contact(touched.gameObject, GameObject.Find("Rock"), "OnTriggerEnter2D");
			Assert.Equal(start, touched.transform.position);
			Engine.Contact(touched.gameObject, GameObject.Find("Hand"), "OnTriggerEnter2D");
			Assert.NotEqual(start, touched.transform.position);
			Assert.InRange(touched.transform.position.x, 10, 20);
			Assert.InRange(touched.transform.position.y, 30, 40);
		}
	}

	[Fact]
	public void AnEnemyPlaysTheHitSoundTakesItsForceAndGoesBackToItsStart()
	{
		EnemyScript enemy = null;
		Build(() =>
		{
			// The enemy's hit sound goes through a Sounds object whose hitWalls source prints
			// "[sound] hitWalls" when played.
			new GameObject("Sounds").AddComponent<Sounds>().hitWalls = new GameObject("hitWalls").AddComponent<AudioSource>();
			Body("Wall");
			enemy = Body("Enemy").AddComponent<EnemyScript>();
			enemy.gameObject.AddComponent<Rigidbody2D>();
			enemy.minX = enemy.minY = 1;
			enemy.maxX = enemy.maxY = 2;
			enemy.initialPosition = new Vector3(3, 4, 0);
		});
		// One frame lets the scripts start before the first contact.
		Engine.Frame();
		Engine.Contact(enemy.gameObject, GameObject.Find("Wall"), "OnCollisionEnter2D");
		Assert.Contains("[sound] hitWalls", Printed);
		// AddForce puts the force on the body as its velocity, with x between minX and maxX, here
		// 1 and 2.
		enemy.AddForce();
		Assert.InRange(enemy.rigidbody2D.velocity.x, 1, 2);
		Assert.Equal(enemy.force, enemy.rigidbody2D.velocity);
		enemy.transform.position = new Vector3(9, 9, 0);
		// ResetPosition puts the enemy back at initialPosition and clears the velocity, whatever
		// its position was.
		enemy.ResetPosition();
		Assert.Equal(new Vector3(3, 4, 0), enemy.transform.position);
		Assert.Equal(Vector2.zero, enemy.rigidbody2D.velocity);
	}

	[Fact]
	public void AMovingObjectSlidesLeftAndIsGoneAfterSixSeconds()
	{
		Build(() => new GameObject("Log").AddComponent<MovingObjectScript>());
		// From x = 0, about -10 after one second means 10 units a second to the left; the object
		// is removed between 5.9 and 6.1 s.
		Engine.Run(1);
		Assert.InRange(GameObject.Find("Log").transform.position.x, -10.2f, -9.8f);
		Engine.Run(4.9f);
		Assert.NotNull(GameObject.Find("Log"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("Log"));
	}

	[Fact]
	public void ABirdPerchesWhileThePlayerTouchesItAndTheBodyMoves()
	{
		Build(() =>
		{
			Body("Hand", "Player");
			Body("Rock");
			Body("Bird").AddComponent<Animator>().gameObject.AddComponent<BirdAnimationScript>();
			new GameObject("Body").AddComponent<Animator>().gameObject.AddComponent<BodyScript>();
		});
		GameObject bird = GameObject.Find("Bird");
		// FishOnMe is set only while the Player-tagged Hand touches the bird and is cleared when
		// it leaves; the Rock leaves it false.
		Engine.Contact(bird, GameObject.Find("Rock"), "OnCollisionEnter2D");
		Assert.False(bird.GetComponent<Animator>().GetBool("FishOnMe"));
		Engine.Contact(bird, GameObject.Find("Hand"), "OnCollisionEnter2D");
		Assert.True(bird.GetComponent<Animator>().GetBool("FishOnMe"));
		Engine.Contact(bird, GameObject.Find("Hand"), "OnCollisionExit2D");
		Assert.False(bird.GetComponent<Animator>().GetBool("FishOnMe"));
		Engine.Frame();
		// Broadcasting Move reaches BodyScript, which sets the animator's move flag.
		GameObject.Find("Body").BroadcastMessage("Move");
		Assert.True(Get<Animator>("Body").GetBool("move"));
	}

	[Fact]
	public void TimedEffectsShowTheirTextAndRemoveThemselvesAfterTheirTime()
	{
		// The texts read these saved values on waking, so "+4" and "Combo\nx3" are in place right
		// after Build, and after one frame scoreInThisRound is back to 0.
		PlayerPrefs.SetInt("scoreInThisRound", 4);
		PlayerPrefs.SetInt("comboAmount", 3);
		Build(() =>
		{
			new GameObject("Score").AddComponent<TextMesh>().gameObject.AddComponent<multipliedScore_TextMeshScript>();
			new GameObject("Combo").AddComponent<TextMesh>().gameObject.AddComponent<multipliedCombo_TextMeshScript>();
			new GameObject("Hint").AddComponent<TextMesh>().gameObject.AddComponent<PreGamePopUpText>();
			new GameObject("TapNow").AddComponent<TapNowScript>();
			new GameObject("Particles").AddComponent<ParicleDestroyScript>().destroyTime = 1.5f;
			new GameObject("Splash").AddComponent<AudioSource>().clip.length = 2.5f;
			GameObject.Find("Splash").AddComponent<AudioDestroy>();
		});
		Assert.Equal("+4", Text("Score"));
		Assert.Equal("Combo\nx3", Text("Combo"));
		Engine.Frame();
		Assert.Equal("tap on Screen to jump", Text("Hint"));
		Assert.Equal(0, PlayerPrefs.GetInt("scoreInThisRound"));
		// Counting the first frame of about 0.017 s, the score and combo texts last about 0.6 s,
		// the particles their 1.5 s destroyTime, TapNow about 2 s, and the splash its 2.5 s clip.
		Engine.Run(0.55f);
		Assert.NotNull(GameObject.Find("Score"));
		Engine.Run(0.05f);
		Assert.Null(GameObject.Find("Score"));
		Assert.Null(GameObject.Find("Combo"));
		Engine.Run(0.85f);
		Assert.NotNull(GameObject.Find("Particles"));
		Engine.Run(0.05f);
		Assert.Null(GameObject.Find("Particles"));
		Assert.NotNull(GameObject.Find("TapNow"));
		Engine.Run(0.5f);
		Assert.Null(GameObject.Find("TapNow"));
		Assert.NotNull(GameObject.Find("Splash"));
		Engine.Run(0.5f);
		Assert.Null(GameObject.Find("Splash"));
	}
}
