using System.Linq;
using UnityEngine;
using Xunit;

// J28 older versions and extras, J29 debug overlays
public class OlderScriptsTests : GameTest
{
	[Fact]
	public void MoneyOverlayShowsMoneyAndItsCopies()
	{
		Stuff.mg_player_array[10] = 100;
		Stuff.mg_bin_array[4] = (100 + 1283) * 9;
		Stuff.mg_bin_array[5] = 100 * 7 + 15987;
		UILabel label = null;
		Host.Scene("war_map", () => label = Host.Create("debug/money", typeof(UILabel), typeof(debug_moneycheck)).GetComponent<UILabel>());
		Host.Step();
		Assert.Equal("100, 12447, 16687 / 100, 100, 100", label.text);
	}

	[Fact]
	public void OlderScriptsRunWithoutErrors()
	{
		Stuff.bird_amount = 2;
		Stuff.graphics_setting = 2;
		GameObject shot = null, bird0 = null, bird1 = null, crate = null;
		Host.Scene("level_trailer", () =>
		{
			Host.Create("Player/left_target");
			Host.Create("Player/right_target");
			FlockController flock = Host.Create("BirdFlock", typeof(FlockController)).GetComponent<FlockController>();
			GameObject feathers = Host.Prefab("feathers", typeof(Rigidbody), typeof(bird_dead_destroy));
			bird0 = Host.Create("bird0", typeof(FlockChild), typeof(BirdDamageReceiver));
			bird1 = Host.Create("bird1", typeof(FlockChild), typeof(BirdDamageReceiver), typeof(bird_AI));
			foreach (GameObject bird in new[] { bird0, bird1 })
			{
				flock._roamers.Add(bird.GetComponent<FlockChild>());
				bird.GetComponent<BirdDamageReceiver>().deathEffect = feathers.transform;
			}
			flock.RenumberBirds();
			shot = bird0;
			Host.Create("menu/runner", typeof(exSpriteAnimation), typeof(menu_playanim));
			Host.Create("trailer/zombie", typeof(LODGroup), typeof(trailer_LOD));
			crate = Host.Create("badguy_01/gun_aim", typeof(MeshRenderer)).transform.parent.gameObject;
			crate.AddComponent<BoxCollider>();
			Host.Create("shadow", typeof(trigger_shadow_script));
		});
		Host.Step(2);
		shot.SendMessage("ApplyDamage", new object[] { 12f });
		GameObject.Find("shadow").SendMessage("OnTriggerEnter", crate.collider);
		Host.Step();
		Assert.NotEmpty(Object.FindObjectsOfType<bird_dead_destroy>());
		Host.Run(4f);

		Assert.DoesNotContain(Host.Log, line => line.StartsWith("Exception") || line.StartsWith("Error"));
		Assert.False(bird0);
		Assert.Equal(0, bird1.GetComponent<FlockChild>().bird_ID);
		Assert.Equal(1, Stuff.bird_amount);
		Assert.Empty(Object.FindObjectsOfType<bird_dead_destroy>());
		Assert.Contains("runner:run_45R", Host.Animations);
		Assert.Equal(0, GameObject.Find("trailer/zombie").GetComponent<LODGroup>().forcedLOD);
		Assert.Equal(new Color(0.12f, 0.12f, 0.12f, 1), crate.transform.Find("gun_aim").renderer.material.GetColor("_Emission"));
	}
}
