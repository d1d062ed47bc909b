/*
 * Each small helper script is run once and checked for its single effect on the log, the store or
 * a sibling component.
 */
using UnityEngine;
using Xunit;

public class SmallPartsTests : GameTest {

	[Fact]
	public void SmallScriptsLogAndReachThePlatformAndTheStore() {
		Scenes.Make("Calc").AddComponent<CalcTest>();
		Engine.Step();
		// CalcTest logs the CalcString result for 5.
		Assert.Contains(new Util.NameHandler().CalcString(5), log.ToString());
		Scenes.Make("Link").AddComponent<URLOpener>().OpenURL("https://example.org/more");
		Assert.Contains("https://example.org/more", log.ToString());
		// Giving a level by its generated id marks LEVEL_4_ITEM_ID as bought, so both ids name the
		// same item.
		StoreHandler.GiveLevel(FiggoStoreAssets.GetLevelItemId(4));
		Assert.True(StoreHandler.IsItemBought(FiggoStoreAssets.LEVEL_4_ITEM_ID));
	}

	[Fact]
	public void SmallScriptsDriveTheirComponents() {
		GameObject plopp = Scenes.Make("Plopp");
		AudioSource sound = plopp.AddComponent<AudioSource>();
		plopp.AddComponent<PloppPlayer>();

		GameObject label = Engine.Prefab("Label");
		label.AddComponent<MeshRenderer>();
		SortingLayerExposer exposer = label.AddComponent<SortingLayerExposer>();
		exposer.SortingLayerName = "Foreground";
		exposer.SortingOrder = 3;
		MeshRenderer renderer = Object.Instantiate(label).GetComponent<MeshRenderer>();
		Assert.Equal("Foreground", renderer.sortingLayerName);
		Assert.Equal(3, renderer.sortingOrder);

		GameObject debug = Scenes.Make("FiggoDebug");
		Rigidbody2D body = debug.AddComponent<Rigidbody2D>();
		body.gravityScale = 0;
		debug.AddComponent<FiggoDebug>();
		Input.axes["Horizontal"] = 1;
		Input.axes["Vertical"] = -0.5f;

		GameObject sync = Scenes.Make("Sync");
		sync.AddComponent<Rigidbody2D>().isKinematic = true;
		sync.AddComponent<synctest>();

		GameObject wave = Scenes.Make("Wave");
		Mesh mesh = wave.AddComponent<MeshFilter>().mesh;
		mesh.vertices = new[] { new Vector3(1, 1, 0), new Vector3(2, 0, 0) };
		wave.AddComponent<TestMesh>();

		Engine.Step();
		Assert.True(sound.isPlaying);
		// FiggoDebug turns axes (1, -0.5) into velocity (10, -5), which is ten per axis unit.
		Assert.Equal(new Vector2(10, -5).ToString(), body.velocity.ToString());
		// synctest puts x at 2.5 after one step and at 1.88 after 51.
		Assert.Equal(2.5f, sync.transform.position.x);
		Vector3[] moved = mesh.vertices;
		// TestMesh shifts the vertex in y only, by under 0.1.
		Assert.Equal(1f, moved[0].x);
		Assert.InRange(moved[0].y, 0.9f, 1.1f);
		Assert.NotEqual(1f, moved[0].y);
		Engine.Step(50);
		Assert.Equal(1.88f, sync.transform.position.x);
	}
}
