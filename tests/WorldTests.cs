/*
 * Exercises level objects and effects inside a booted scene: spike traps, flames, the gear shop
 * list, clouds, coins, debug overlays, meters, avatar frames, laser walls, tweens and small
 * effects. Each test builds components with Build, attaches the sprite, particle or physics parts
 * they read, activates them with Open, then advances simulated time before checking state. Victim
 * places an object with 1000 health, a rigidbody and a box collider, so damage and knockback show
 * as plain differences.
 */
using System.Collections.Generic;
using RSG;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static SceneBuilder;

public class WorldTests {
	static LevelObjectBuilder Victim(float x) {
		var v = Open(Build<LevelObjectBuilder>("V"));
		v.gameObject.AddComponent<Rigidbody2D>();
		v.gameObject.AddComponent<BoxCollider2D>();
		v.transform.position = new Vector3(x, 0, 0);
		v.Enhance(new LevelObjectModel());
		v.health.points = 1000;
		return v;
	}

	[Fact]
	public void SpikePulses() {
		Boot();
		Open(Build<LevelInPlay>("L")).difficulty = 2;
		var t = Open(Build<SpikeTrapCtrl>("T"));
		t.Enhance(new LevelObjectModel { properties = { ["trapSize"] = 2, ["pulses"] = new[] { 1f, .5f } } });
		var v = Victim(3);
		var w = Open(Build<LevelObjectBuilder>("W"));
		w.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
		// A victim and a trigger-only object both enter. The victim takes damage and knockback,
		// while the trigger object's health stays 0.
		t.SendMessage("OnTriggerEnter2D", v.GetComponent<Collider2D>());
		t.SendMessage("OnTriggerEnter2D", w.GetComponent<Collider2D>());
		// Sampled at 0.9 s (off), 1.2 s (on), 1.7 s (off) and 2.7 s (on), which fits a 1-second
		// off phase and a 0.5-second on phase from pulses.
		Host.Run(.9f);
		Assert.False(t.trapOn.activeSelf);
		Host.Run(.3f);
		Assert.True(t.trapOn.activeSelf);
		Assert.False(t.trapOff.activeSelf);
		// At difficulty 2 the victim loses 80 of 1000 health and is pushed to +40 on x, away from
		// the trap at the origin. Trap size 2 scales x by 2.
		Assert.Equal(920, v.health.points);
		Assert.Equal(20, t.health.points);
		Assert.Equal(0, w.health.points);
		Assert.Equal(new Vector2(40, 0), v.rb.velocity);
		Assert.Equal(2f, t.transform.localScale.x);
		var m = t.ExportModel();
		Assert.Equal("SpikeTrap", m.objectType);
		Assert.Equal(new[] { 1f, .5f }, m.GetObjectProp<List<float>>("pulses"));
		Assert.Equal(2, m.GetIntProp("trapSize"));
		Host.Run(.5f);
		Assert.False(t.trapOn.activeSelf);
		// Once the victim has left, the next on phase does no further damage.
		t.SendMessage("OnTriggerExit2D", v.GetComponent<Collider2D>());
		Host.Run(1);
		Assert.True(t.trapOn.activeSelf);
		Assert.Equal(920, v.health.points);
	}

	[Fact]
	public void SpikeTriggered() {
		Boot();
		Open(Build<LevelInPlay>("L"));
		Prefab<ParticleSystem>("ExplosionOrangePS");
		Prefab<ParticleSystem>("BoxWoodenSplinters");
		var t = Build<SpikeTrapCtrl>("T");
		t.gameObject.AddComponent<Rigidbody2D>();
		var c = new GameObject("C");
		c.transform.SetParent(t.transform);
		c.AddComponent<BoxCollider2D>();
		c.AddComponent<ChildCollider>();
		// The collider sits on a child with ChildCollider, so entries reach the trap through it.
		// With triggered set, the trap stays off until something enters.
		Open(t).Enhance(new LevelObjectModel { properties = { ["triggered"] = true } });
		t.transform.position = new Vector3(4, 0, 0);
		var v = Victim(3);
		Host.Run(2);
		Assert.False(t.trapOn.activeSelf);
		c.SendMessage("OnTriggerEnter2D", v.GetComponent<Collider2D>());
		Host.Run(.5f);
		Assert.True(t.trapOn.activeSelf);
		Assert.Equal(980, v.health.points);
		// Without a difficulty set, the hit costs 20 health. The knockback is -20 because the
		// victim at x=3 is left of the trap at x=4.
		Assert.Equal(new Vector2(-20, 0), v.rb.velocity);
		Host.Run(.6f);
		Assert.True(t.trapOff.activeSelf);
		// At 10 health a further entry destroys the trap, and Unity's overloaded == makes the
		// destroyed component compare equal to null. Splinters, an explosion and the crate sound
		// follow at the trap's position.
		t.health.points = 10;
		t.SendMessage("OnTriggerEnter2D", v.GetComponent<Collider2D>());
		Host.Run(.1f);
		Assert.True(t == null);
		Assert.Equal(new Vector3(4, 0, 0), GameObject.Find("BoxWoodenSplinters").transform.position);
		Assert.NotNull(GameObject.Find("ExplosionOrangePS"));
		Assert.Equal("Sounds/CrateWoodDestroyed", GameObject.Find("Sounds").GetComponent<AudioSource>().played[0].name);
	}

	[Fact]
	public void Flame() {
		Boot();
		Open(Build<LevelInPlay>("L")).difficulty = 3;
		var f = Open(Build<FlameParticle>("F"));
		var v = Victim(0);
		// Only the victim's object takes damage, 15 at difficulty 3; an unrelated object is
		// ignored.
		f.SendMessage("OnParticleCollision", v.rb.gameObject);
		f.SendMessage("OnParticleCollision", new GameObject());
		Assert.Equal(985, v.health.points);
	}

	[Fact]
	public void GearShop() {
		Boot();
		Prefab<GearItemCtrl>("GearItem");
		var g = Build<GearTab>("G");
		g.itemsArea.AddComponent<FabVerticalLayout>().itemSize = 2;
		GameServer.down = true;
		Assert.Equal(PromiseState.Rejected, Open(g).Init().CurState);
		GameServer.down = false;
		g.Init();
		// A second Init must not duplicate items: there are four, in shop order.
		g.Init();
		var items = g.scroller.contentContainer.GetComponentsInChildren<GearItemCtrl>();
		Assert.Equal(new[] { "Ice Frame", "Power Frame", "Fire Frame", "Force Frame" }, System.Array.ConvertAll(items, i => i.title.text));
		Assert.Equal("500", items[3].price.text);
		// With itemSize 2 the fourth item sits at y = -3 × 2 = -6, and the content is 4 × 2 = 8
		// long.
		Assert.Equal(-6, items[3].transform.localPosition.y);
		Assert.Equal(8, g.scroller.ContentLength);
	}

	[Fact]
	public void Clouds() {
		Boot();
		Open(Build<Transition>("Tr"));
		var a = Build<CloudFrontController>("A");
		var b = Build<CloudFrontController>("B");
		a.exposeAtLevel = 2;
		b.exposeAtLevel = 1;
		foreach (var c in new[] { a, b }) {
			c.leftCloud.AddComponent<tk2dSprite>();
			c.rightCloud.AddComponent<tk2dSprite>();
			Open(c);
		}
		var s = Build<SingleCloudController>("S");
		s.isLeftCloud = true;
		Open(s);
		// After 3 s, front a (exposeAtLevel 2) is expected visible and front b (level 1) hidden.
		Host.Run(3);
		Assert.False(b.leftCloud.activeSelf);
		Assert.True(a.leftCloud.activeSelf);
		Assert.Equal(0, a.rightCloud.transform.localPosition.x);
		Assert.True(s.transform.localPosition.x < 0);
		// Hiding slides a's clouds out to ±17 while fading them to alpha 0, and one second later
		// they are deactivated.
		Transition.Hide();
		Host.Run(2.7f);
		Assert.Equal(17, a.rightCloud.transform.localPosition.x, 3);
		Assert.Equal(-17, a.leftCloud.transform.localPosition.x, 3);
		Assert.Equal(0, a.leftCloud.GetComponent<tk2dSprite>().color.a, 3);
		Host.Run(1);
		Assert.False(a.rightCloud.activeSelf);
		// While Main.Unlocked is set, a newly opened single cloud hides itself. The flag is then
		// cleared for later tests.
		Main.Unlocked = true;
		var u = Open(Build<SingleCloudController>("U"));
		Host.Step(.1f);
		Main.Unlocked = false;
		Assert.False(u.gameObject.activeSelf);
	}

	[Fact]
	public void Coins() {
		Boot();
		Prefab<Coin>("Coin").gameObject.AddComponent<tk2dSprite>();
		var u = Open(Build<UserChipsController>("U"));
		u.transform.position = new Vector3(5, 5, 0);
		var e = Open(Build<CoinsExplosion>("E"));
		// The explosion pays nothing by 0.9 s and 10 chips by 3.5 s, updates the label and removes
		// the coins.
		Host.Run(.9f);
		Assert.Equal(1000, UserModel.me.gameState.chips);
		Host.Run(2.6f);
		Assert.Equal(1010, UserModel.me.gameState.chips);
		Assert.Equal("1010", u.chipsTxt.text);
		Assert.Null(GameObject.Find("Coin"));
		// With false the coins fade to alpha 0 but stay, and add no chips.
		e.ExplodeCoins(3, false);
		Host.Run(2.5f);
		Assert.Equal(1010, UserModel.me.gameState.chips);
		Assert.Equal(0, GameObject.Find("Coin").GetComponent<tk2dSprite>().color.a);
	}

	[Fact]
	public void Overlays() {
		Boot();
		Time.timeScale = 0;
		Open(Build<Fps>("F"));
		Host.Step(.1f);
		Assert.Contains("Pause", GUI.drawn);
		Time.timeScale = 1;
		Host.Run(.7f);
		Assert.Contains("FPS :60", GUI.drawn);
		var o = Build<TimerOSD>("O");
		// The timer applies its 0.25 timeScale while its linked object is active, and sets 1 once
		// that object is deactivated.
		o.timeScale = .25f;
		Open(o);
		Host.Run(1);
		Assert.Equal(.25f, Time.timeScale);
		Assert.Contains("Time: 0:26", GUI.drawn);
		o.linkedObj.SetActive(false);
		Host.Step(.1f);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Meters() {
		Boot();
		var m = Build<PlayerAbilityMeterController>("M");
		m.meterBg.AddComponent<tk2dSlicedSprite>().dimensions = new Vector2(30, 4);
		var cells = m.cells.AddComponent<tk2dTiledSprite>();
		cells.dimensions = new Vector2(45, 2);
		var up = m.upgradeCells.AddComponent<tk2dTiledSprite>();
		// Cells 45 wide show power 5 of 15 as 15 wide, and upgrade power 10 of 15 as 30, each a
		// share of 45.
		m.SetPower(5, 15);
		m.SetUpgradePower(10);
		Open(m);
		Host.Step(.1f);
		Assert.Equal(new Vector2(15, 2), cells.dimensions);
		Assert.Equal(30.9f, m.meterBg.GetComponent<tk2dSlicedSprite>().dimensions.x, 3);
		Assert.Equal(30, up.dimensions.x, 3);
		var l = Build<LevelShotTimeController>("L");
		l.gameObject.AddComponent<UnityEngine.UI.Image>().fillAmount = .8f;
		LevelShotTimeController.time = 10;
		LevelShotTimeController.idleTime = 4;
		Open(l);
		Host.Step(.1f);
		Assert.Equal(.48f, l.GetComponent<UnityEngine.UI.Image>().fillAmount, 3);
	}

	[Fact]
	public void Frames() {
		Boot();
		var u = Build<UserImageController>("U");
		u.baseSize = 180;
		u.userImage.sortingLayerName = "P";
		u.userImage.sortingOrder = 10;
		// Parents a frame under the image and gives each particle system or sprite a MeshRenderer,
		// so sorting can be read through Renderer.
		T F<T>(T f) where T : Component {
			f.transform.SetParent(u.transform);
			foreach (var c in f.GetComponentsInChildren<Component>()) if (c is ParticleSystem || c is tk2dSprite) c.gameObject.AddComponent<MeshRenderer>();
			return Open(f);
		}
		var fi = F(Build<FireFrameCtrl>("Fi"));
		var vo = fi.frame.velocityOverLifetime;
		vo.y = 3;
		var fo = F(Build<ForceFrameCtrl>("Fo"));
		var ic = F(Build<IceFrameCtrl>("Ic"));
		var pw = F(Build<PowerFrameCtrl>("Pw"));
		Open(u);
		Host.Step(.1f);
		// Against the image's order 10 and layer P, fire's ring sits at +2, force at -2, ice at +2
		// with shine3 at +4, and power's glow at -3 with its particles at -2. Fire and power
		// elements double in size and fire's velocity y goes from 3 to 6, while force and ice
		// scale to 2/3.
		Assert.Equal(2, fi.transform.localScale.y);
		Assert.Equal(2, fi.ring.startSize);
		Assert.Equal(6, fi.frame.velocityOverLifetime.y.curveScalar);
		Assert.Equal(12, fi.ring.GetComponent<Renderer>().sortingOrder);
		Assert.Equal("P", fi.frame.GetComponent<Renderer>().sortingLayerName);
		Assert.Equal(2 / 3f, fo.transform.localScale.x, 3);
		Assert.Equal(8, fo.frame.SortingOrder);
		Assert.Equal("P", fo.frame.GetComponent<MeshRenderer>().sortingLayerName);
		Assert.Equal(2 / 3f, ic.transform.localScale.y, 3);
		Assert.Equal(12, ic.frame.SortingOrder);
		Assert.Equal(14, ic.shine3.SortingOrder);
		Assert.Equal(2, pw.glow.scale.x);
		Assert.Equal(10, pw.powerPs.startSpeed);
		Assert.Equal(2, pw.powerPs.shape.radius);
		Assert.Equal(7, pw.glow.SortingOrder);
		Assert.Equal(8, pw.powerPs.GetComponent<Renderer>().sortingOrder);
	}

	[Fact]
	public void LaserHit() {
		Boot();
		Prefab<ParticleSystem>("WallHit");
		var w = Build<LaserWall>("W");
		w.gameObject.AddComponent<Rigidbody2D>();
		var g = w.glow.AddComponent<tk2dSprite>();
		g.color = new Color(1, 0, 0, .5f);
		var c = w.overlay.AddComponent<ChildCollider>();
		c.gameObject.AddComponent<BoxCollider2D>();
		Open(w);
		Host.Step(.1f);
		// A hit at (2, 3) plays the sound, shakes the camera, stretches and brightens the glow,
		// and spawns WallHit at z 1. Half a second later the glow is back at 0.5.
		c.SendMessage("OnCollisionEnter2D", new Collision2D { contacts = new[] { new ContactPoint2D { point = new Vector2(2, 3) } } });
		Host.Run(.05f);
		Assert.Equal("Sounds/LaserWallHit2", GameObject.Find("Sounds").GetComponent<AudioSource>().played[0].name);
		Assert.Equal(.1f, Camera.main.transform.position.x, 3);
		Assert.Equal(2, w.glow.transform.localScale.y, 3);
		Assert.Equal(1.275f, g.color.a, 3);
		Assert.Equal(new Vector3(2, 3, 1), GameObject.Find("WallHit").transform.position);
		Host.Run(.5f);
		Assert.Equal(.5f, g.color.a, 3);
		var cam = Camera.main.transform;
		cam.position = new Vector3(2, 1, -10);
		// Two contact-less hits on consecutive frames must still leave the camera at its set
		// position once the shake ends.
		for (int n = 0; n < 2; n++) {
			c.SendMessage("OnCollisionEnter2D", new Collision2D { contacts = new ContactPoint2D[0] });
			Host.Step(1 / 60f);
		}
		Host.Run(.5f);
		Assert.Equal(new Vector3(2, 1, -10), cam.position);
	}

	[Fact]
	public void Tweens() {
		Boot();
		var d = Open(Build<DefenderRadar>("D"));
		Host.Step(.1f);
		d.Init(3, false);
		Host.Run(.6f);
		Assert.InRange(d.expander.transform.localScale.x, 2.5f, 3);
		Assert.Equal(0, d.expander.color.g);
		Assert.InRange(d.expander.color.a, .01f, .38f);
		var t = Build<TeleportFlashCtrl>("T");
		var ps = t.warmup.AddComponent<ParticleSystem>();
		t.flash.AddComponent<ParticleSystem>();
		// TeleOut keeps warmup active until between 1 and 1.2 s, then resolves and hides it.
		var p = Open(t).TeleOut();
		Host.Run(1);
		Assert.True(t.warmup.activeSelf);
		Assert.Equal(2, ps.startSize);
		Assert.Equal(PromiseState.Pending, p.CurState);
		Host.Run(.2f);
		Assert.Equal(PromiseState.Resolved, p.CurState);
		Assert.False(t.warmup.activeSelf);
		var l = Build<Loader>("L");
		var d1 = l.dot1.AddComponent<SpriteRenderer>();
		var d2 = l.dot2.AddComponent<SpriteRenderer>();
		l.dot3.AddComponent<SpriteRenderer>();
		Open(l);
		Host.Run(1);
		Assert.Equal(.2f, d1.color.a, 3);
		Assert.Equal(1, d2.color.a);
		Host.Run(1.5f);
		Assert.Equal(1, d1.color.a, 3);
		Assert.InRange(d2.color.a, .3f, .9f);
		var z = Open(Build<OnZoomTween>("Z"));
		z.moveBy = new Vector3(0, 2, 0);
		Host.Step(.1f);
		// onZoomIn and onZoomOut are static delegates; the tween moves by moveBy and back.
		// Destroying it (Object here is UnityEngine.Object) removes its handler, leaving onZoomIn
		// null.
		OnZoomTween.onZoomIn();
		Host.Run(.3f);
		Assert.Equal(2, z.transform.localPosition.y, 3);
		OnZoomTween.onZoomOut();
		Host.Run(.3f);
		Assert.Equal(0, z.transform.localPosition.y, 3);
		Object.Destroy(z.gameObject);
		Assert.Null(OnZoomTween.onZoomIn);
	}

	[Fact]
	public void Bits() {
		Boot();
		var a = Build<WinningsAnim>("A");
		Open(a);
		Host.Step(.1f);
		// Run(80, 2, 5) sets emission rates of 10 and 1. Passing 0 as the second value hides the
		// opponent's system.
		a.Run(80, 2, 5);
		Assert.Equal(10, a.psPlayer.emission.rate);
		Assert.Equal(1, a.psOpp.emission.rate);
		Assert.True(a.psOpp.gameObject.activeSelf);
		a.Run(30, 0, 5);
		Assert.False(a.psOpp.gameObject.activeSelf);
		Assert.Equal("Sounds/ChipsIn2", GameObject.Find("Sounds").GetComponent<AudioSource>().played[1].name);
		Prefab<PopText>("PopText");
		// Positive amounts read +12 in a colour with zero red, and negatives such as -3 in white.
		// The text is gone after 1.2 s.
		PopText.Show(new Vector3(1, 2, 0), 12, 10);
		var pt = GameObject.Find("PopText").GetComponent<PopText>().text;
		Assert.Equal("+12", pt.text);
		Assert.Equal(0, pt.color.r);
		Host.Run(1.2f);
		Assert.Null(GameObject.Find("PopText"));
		PopText.Show(Vector3.zero, -3, 10);
		pt = GameObject.Find("PopText").GetComponent<PopText>().text;
		Assert.Equal("-3", pt.text);
		Assert.Equal(Color.white.r, pt.color.r);
		var b = Build<BowShock>("B");
		// This BowShock has velocity (3, 4) before Open, and _BumpAmt is expected to be 0.4. The
		// later one gets its rigidbody after Open, with zero velocity, and stays at 0.
		b.gameObject.AddComponent<Rigidbody2D>().velocity = new Vector2(3, 4);
		var r = b.gameObject.AddComponent<MeshRenderer>();
		Open(b);
		var k = Open(Build<BurnMark>("K"));
		var cf = Open(Build<ConfettiShooters>("C"));
		var s = Open(Build<StartTextSkew>("S"));
		s.skew = .5f;
		Open(Build<DontDestroy>("D"));
		Host.Step(.1f);
		Assert.Equal(.4f, r.material.GetFloat("_BumpAmt"), 3);
		Assert.Equal(800, r.sortingOrder);
		Assert.Equal(31.5f, b.transform.position.z);
		Assert.NotEqual(0, k.burn2.transform.rotation.eulerAngles.z);
		Assert.Equal(Camera.main.ViewportToWorldPoint(new Vector3(1, 0, 50)), cf.br.transform.position);
		Assert.Contains("START", GUI.drawn);
		Assert.Equal(.5f, GUI.matrix.GetRow(0).y);
		// Loading another scene keeps the DontDestroy object but removes the burn mark.
		SceneManager.LoadScene("X");
		Assert.NotNull(GameObject.Find("D"));
		Assert.Null(GameObject.Find("K"));
		b = Open(Build<BowShock>("B"));
		r = b.gameObject.AddComponent<MeshRenderer>();
		b.gameObject.AddComponent<Rigidbody2D>();
		Host.Step(.1f);
		Assert.Equal(0, r.material.GetFloat("_BumpAmt"));
	}
}
