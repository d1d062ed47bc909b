/*
 * Tests run level play end to end. Scenes builds levels, kids and prefabs. Engine advances frames
 * and fires collision messages. Spawned, Head, Text and Touch read the results back. Each test
 * zeroes gravity, stops StartMover or strips the scene to a few objects, so that each asserted
 * number comes from one behaviour.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest {

	[Fact]
	public void LevelScrollsSpawnsKidsByTheirSpacingAndCountsBabiesFromHeadContacts() {
		GameObject wide = Scenes.Kid<Girl02>("girl02_head");
		// Only the second kid gets extraSpace 2; the positions asserted below show the gaps it
		// ends up with.
		wide.AddComponent<KidProperties>().extraSpace = 2;
		GameObject engine = Scenes.Level(1, Scenes.Kid<Boy01>("boy01_head"), wide, Scenes.Kid<Boy04>("boy04_head"), Scenes.Kid<Girl22>("girl22_0"));
		GameObject figgo = GameObject.FindGameObjectWithTag("Figgo");
		// Zero gravity keeps vertical motion out of the check, so the first step shows only the
		// level's forward speed of 2.
		figgo.GetComponent<Rigidbody2D>().gravityScale = 0;
		Engine.Step();
		Assert.Equal(2f, figgo.GetComponent<Rigidbody2D>().velocity.x);
		// 250 steps in all. With the 0.02 step that the touch test also multiplies by, speed 2
		// moves GamePosition 2 × 250 × 0.02 = 10.
		Engine.Step(249);

		Assert.Equal(10f, GameObject.Find("GamePosition").transform.position.x, 1);
		// Spawned kids sit 4.26 apart (8.04, 12.3, 16.56). The fourth kid, Girl22, has not been
		// reached yet.
		Assert.Equal(8.04f, Spawned("Boy01").Single().transform.position.x, 1);
		Assert.Equal(12.3f, Spawned("Girl02").Single().transform.position.x, 1);
		Assert.Equal(16.56f, Spawned("Boy04").Single().transform.position.x, 1);
		Assert.Empty(Spawned("Girl22"));
		// By this time Boy01's head body has turned to a negative, clockwise rotation.
		Assert.True(Spawned("Boy01")[0].transform.Find("boy01_head").GetComponent<Rigidbody2D>().rotation < 0);

		// One Figgo contact with a head counts one baby: the score goes to 1 and the countdown to
		// the next reward drops from 30 to 29.
		Engine.Contact("OnCollisionEnter2D", figgo, Head(Spawned("Boy01")[0]));
		Assert.Equal("1", Text(engine.GetComponent<ScoreHandler>().scoreText));
		Assert.Equal("29", Text(engine.GetComponent<RewardHandler>().remainingText));
	}

	[Fact]
	public void TouchPushesFiggoTowardTheFingerScaledByTheMultiplierAndLiftsOnlyWithWings() {
		Scenes.Level(1, Scenes.Kid<Boy01>("boy01_head"));
		FiggoController figgo = GameObject.FindGameObjectWithTag("Figgo").GetComponent<FiggoController>();
		Rigidbody2D body = figgo.GetComponent<Rigidbody2D>();
		body.gravityScale = 0;
		// Holding GamePosition still means only the touch push changes Figgo's velocity.
		GameObject.Find("GamePosition").GetComponent<StartMover>().velocity = Vector2.zero;
		Engine.Step();
		Touch(new Vector2(800, 480));
		Vector3 finger = Camera.main.ScreenToWorldPoint(new Vector2(800, 480));
		float dx = finger.x - figgo.transform.position.x;
		Engine.Step();
		// The expected x speed is the base 2 plus the distance to the finger × 5 × 0.02. Without
		// wings the y speed stays 0.
		Assert.Equal(2 + dx * 5 * 0.02f, body.velocity.x, 3);
		Assert.Equal(0f, body.velocity.y);

		figgo.forceMultiplier = 1.1f;
		figgo.useWings = true;
		Vector2 before = body.velocity;
		finger = Camera.main.ScreenToWorldPoint(new Vector2(800, 480));
		Vector3 position = figgo.transform.position;
		Engine.Step();
		// With multiplier 1.1 and wings on, the push is scaled by 1.1 and acts on both axes. A
		// finger 3 units ahead adds 3 × 5 × 1.1 × 0.02 = 0.33.
		Assert.Equal(before.x + (finger.x - position.x) * 5 * 1.1f * 0.02f, body.velocity.x, 3);
		Assert.Equal((finger.y - position.y) * 5 * 1.1f * 0.02f, body.velocity.y, 3);
	}

	[Fact]
	public void Boy02HolderRisesAboutTwoAndSinksBackOverItsLoop() {
		// The holder stays at y 0 for 50 steps, is near 2 by step 100, and is back near 0 by step
		// 200.
		Transform holder = Object.Instantiate(Scenes.Kid<Boy02>("boy02_holder"), Vector3.zero, Quaternion.identity).transform.Find("boy02_holder");
		Engine.Step(50);
		Assert.Equal(0f, holder.position.y);
		Engine.Step(50);
		Assert.InRange(holder.position.y, 1.85f, 2f);
		Engine.Step(100);
		Assert.InRange(holder.position.y, -0.1f, 0.1f);
	}

	[Fact]
	public void Baby01MovesOnceFiggoTouchesIt() {
		GameObject prefab = Engine.Prefab("Baby01");
		prefab.AddComponent<Animator>();
		prefab.AddComponent<Baby01>();
		// The holder is kinematic so only the script moves it. The sensor child's handler is what
		// reacts to Figgo.
		Scenes.Make("baby01holder", prefab.transform).AddComponent<Rigidbody2D>().isKinematic = true;
		Scenes.Make("sensor", prefab.transform).AddComponent<Baby01CollisionHandler>();
		GameObject baby = Object.Instantiate(prefab);
		Transform holder = baby.transform.Find("baby01holder");
		Engine.Step(100);
		Assert.Equal(0f, holder.position.x);

		GameObject figgo = Scenes.Make("Figgo");
		figgo.tag = "Figgo";
		// The contact counts because the other object carries the Figgo tag.
		Engine.Contact("OnCollisionEnter2D", figgo, baby.transform.Find("sensor").gameObject);
		Engine.Step(100);
		// Within 100 steps the holder travels about 3 along x and then stays put.
		Assert.InRange(holder.position.x, 2.9f, 3.1f);
		float end = holder.position.x;
		Engine.Step(100);
		Assert.Equal(end, holder.position.x);
	}

	[Fact]
	public void BackgroundReplacesTheTileThatLeavesTheViewWithTheNextOneAbuttingAndLoopsPastTheEnd() {
		GameObject followed = Scenes.Make("GamePosition");
		GameObject cameraObject = Scenes.Make("Main Camera");
		cameraObject.AddComponent<Camera>();
		BackgroundParallaxer background = Scenes.Make("Background", cameraObject.transform).AddComponent<BackgroundParallaxer>();
		background.followed = followed;
		background.parallaxSpeed = 1;
		// Tiles are 10 wide. startPosAfterLoop 1 makes B, at index 1, the tile that follows C when
		// the list runs out.
		background.startPosAfterLoop = 1;
		background.tiles = new[] { "A", "B", "C" }.Select(name => {
			GameObject tile = Engine.Prefab(name);
			tile.AddComponent<SpriteRenderer>().size = new Vector3(10, 10, 0);
			return tile;
		}).ToArray();
		Engine.Step();
		// After 14 unit moves, A has left the view and is gone, and C sits 9.9 past B, overlapping
		// it by 0.1.
		for (int step = 0; step < 14; step++) {
			followed.transform.position += Vector3.right;
			Engine.Step();
		}
		Assert.Empty(Spawned("A"));
		Assert.Equal(Spawned("B").Single().transform.position.x + 9.9f, Spawned("C").Single().transform.position.x, 3);
		for (int step = 0; step < 10; step++) {
			followed.transform.position += Vector3.right;
			Engine.Step();
		}
		Assert.Empty(Spawned("A"));
		// Ten more moves push on past C. B comes back after it, laid the same 9.9 on.
		Assert.Equal(Spawned("C").Single().transform.position.x + 9.9f, Spawned("B").Single().transform.position.x, 3);
	}

	[Fact]
	public void TurningSurfacePushesTheFiggoOnIt() {
		GameObject surface = Scenes.Make("Surface");
		Rigidbody2D turning = surface.AddComponent<Rigidbody2D>();
		turning.isKinematic = true;
		surface.AddComponent<SurfaceVelocity>();
		GameObject figgo = Scenes.Make("Figgo");
		Rigidbody2D body = figgo.AddComponent<Rigidbody2D>();
		body.isKinematic = true;
		Engine.Step();
		// After the surface is turned by 2 degrees, a stay contact sets Figgo's x velocity to -8.
		turning.MoveRotation(2);
		Engine.Step();
		Engine.Contact("OnCollisionStay2D", figgo, surface);
		Assert.Equal(-8f, body.velocity.x, 3);
	}
}
