/*
 * Tests check the reward cycle. Counted babies gather at Figgo until the countdown runs out, then
 * a reward pickup appears, and taking or tapping it changes Figgo's abilities or accessories.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RewardTests : GameTest {

	[Fact]
	public void ThirtiethBabyBringsARewardTwoAboveItAndTheNextCountdownIsTenLonger() {
		GameObject engine = HoveringLevel();
		Engine.Step();
		GameObject figgo = GameObject.FindGameObjectWithTag("Figgo");
		GameObject head = Head(Spawned("Boy01")[0]);
		// 29 contacts, each adding one more Baby-tagged object placed at Figgo's position.
		for (int baby = 1; baby < 30; baby++) {
			Engine.Contact("OnCollisionEnter2D", figgo, head);
			GameObject[] babies = GameObject.FindGameObjectsWithTag("Baby");
			Assert.Equal(baby, babies.Length);
			Assert.All(babies, b => Assert.Equal(figgo.transform.position.ToString(), b.transform.position.ToString()));
		}
		RewardHandler rewards = engine.GetComponent<RewardHandler>();
		Assert.Equal("1", Text(rewards.remainingText));
		Assert.Empty(Spawned("WingsReward"));

		// The 30th baby spawns WingsReward 2 above Figgo, clears all babies and restarts the
		// countdown at 40, ten more than the first 30. The score keeps counting to 30.
		Engine.Contact("OnCollisionEnter2D", figgo, head);
		Vector3 expected = figgo.transform.position + new Vector3(0, 2);
		Vector3 reward = Spawned("WingsReward").Single().transform.position;
		Assert.Equal(expected.x, reward.x, 3);
		Assert.Equal(expected.y, reward.y, 3);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Baby"));
		Assert.Equal("40", Text(rewards.remainingText));
		Assert.False(rewards.rewardPanel.activeSelf);
		Assert.Equal("30", Text(engine.GetComponent<ScoreHandler>().scoreText));
	}

	[Fact]
	public void WingsTakenByFiggoLetItsPushLiftHarderWhileOtherThingsShoveThePickupAside() {
		GameObject engine = HoveringLevel();
		Engine.Step();
		GameObject figgo = GameObject.FindGameObjectWithTag("Figgo");
		GameObject reward = Object.Instantiate(engine.GetComponent<RewardHandler>().rewards[0], new Vector3(3, 2, 0), Quaternion.identity);
		GameObject kid = Spawned("Boy01")[0];
		kid.AddComponent<Collider2D>();
		// A non-Figgo collider shoves the pickup from (3, 2) to (2, 3) instead of taking it.
		Engine.Contact("OnTriggerEnter2D", kid, reward);
		Assert.Equal(new Vector3(2, 3, 0).ToString(), reward.transform.position.ToString());

		// When Figgo takes it, wings turn on, the push multiplier rises to 1.1, a Wings child is
		// added and the pickup is hidden.
		Engine.Contact("OnTriggerEnter2D", figgo, reward);
		FiggoController controller = figgo.GetComponent<FiggoController>();
		Assert.True(controller.useWings);
		Assert.Equal(1.1f, controller.forceMultiplier);
		Assert.NotNull(figgo.transform.Find("Wings"));
		Assert.False(reward.activeSelf);
	}

	[Fact]
	public void TappedAccessoryRewardReplacesTheAccessoryOfItsTag() {
		HoveringLevel();
		Engine.Step();
		GameObject figgo = GameObject.FindGameObjectWithTag("Figgo");
		GameObject oldHat = Scenes.Make("OldHat", figgo.transform);
		oldHat.tag = "Hat";
		GameObject hat = Engine.Prefab("Crown");
		hat.tag = "Hat";
		// The crown's y of 0.5 becomes its local position under Figgo.
		hat.transform.position = new Vector3(0, 0.5f, 0);
		GameObject reward = Scenes.Make("CrownReward");
		reward.transform.position = new Vector3(3, 2, 0);
		reward.AddComponent<Collider2D>();
		reward.AddComponent<RewardAccessory>().accessoryPrefab = hat;
		Engine.Step();

		// Tapping the pickup's screen position removes the old Hat-tagged child and mounts the
		// crown in its place.
		Touch(ScreenPoint(reward.transform.position));
		Engine.Step();
		Assert.Null(figgo.transform.Find("OldHat"));
		Transform crown = figgo.transform.Find("Crown");
		Assert.Equal(0.5f, crown.localPosition.y);
		Assert.False(reward.activeSelf);
	}
}
