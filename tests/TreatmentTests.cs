/*
 * Checks each treatment's drag script by moving a finger from the tool to its targets and then
 * reading what changed: objects hidden or shown, renderers and colliders switched, Animator
 * parameters, sounds and where the tool ended up. Methods that scripts would get as animation
 * events are called with SendMessage, and the test then checks the result. The tool usually starts
 * at (-3, -5), and side objects made by Obj () sit at (0, 6), away from every touch. In most tests
 * a treatment counts as done when the small and big check marks, both inactive at first, are
 * shown.
 */
using UnityEngine;
using Xunit;

public class TreatmentTests : Scene {
	readonly GameObject small, big;

	/// <summary>
	/// xUnit builds a new instance for each test, and the base constructor has already run
	/// NewScene, so every test gets its own pair of inactive check marks.
	/// </summary>
	public TreatmentTests () {
		small = Mark ();
		big = Mark ();
	}

	void AssertTicked () { Assert.True (small.activeSelf && big.activeSelf); }

	[Fact]
	public void Bandage_DroppedOnTargetExpandsAndTicks () {
		GameObject bandage = Obj (-3, -5), target = Obj (0, 0), arrow = Obj (), anim = new GameObject ("anim");
		Animator animator = anim.AddComponent<Animator> ();
		DragBandage d = bandage.AddComponent<DragBandage> ();
		d.bandageForanim = target;
		d.BandageanimObj = anim;
		d.arrow = arrow;
		BandageAnimFunc f = anim.AddComponent<BandageAnimFunc> ();
		f.smallCheckMark = small;
		f.bigCehckMark = big;
		// The finger is held one frame on the target. The bandage's arrow, renderer and collider
		// should then be off, and bandageExpansion should be set.
		Drag (bandage, 1, target);
		Assert.False (arrow.renderer.enabled || bandage.renderer.enabled || bandage.collider2D.enabled);
		Assert.True (animator.GetBool ("bandageExpansion"));
		// The message calls CheckMarksEnabled on the anim object's behaviours, which should show
		// both marks.
		anim.SendMessage ("CheckMarksEnabled");
		AssertTicked ();
	}

	DragTissue Tissue (GameObject tissue, GameObject[] drops) {
		DragTissue t = tissue.AddComponent<DragTissue> ();
		t.sweatdrop1 = drops [0];
		t.sweatdrop2 = drops [1];
		t.sweatdrop3 = drops [2];
		t.arrow = Obj ();
		t.smallCheckMark = small;
		t.bigCheckMark = big;
		return t;
	}

	[Fact]
	public void Sweat_WipingAllThreeDropsTicks () {
		GameObject tissue = Obj (-3, -5);
		GameObject[] drops = { Obj (-2, 0), Obj (0, 2), Obj (2, 0) };
		Tissue (tissue, drops);
		Drag (tissue, 1, drops);
		Assert.DoesNotContain (drops, g => g.activeSelf);
		AssertTicked ();
	}

	[Fact]
	public void Drag_PicksOnlyItsOwnColliderKeepsOffsetAndReturnsShortOfTarget () {
		GameObject tissue = Obj (-3, -5);
		GameObject[] drops = { Obj (-2, 0), Obj (0, 2), Obj (2, 0) };
		Tissue (tissue, drops);
		// A touch that begins away from the tissue, at (3, 3), and moves onto a drop should not
		// drag anything, so the drop stays.
		Touch (TouchPhase.Began, new Vector3 (3, 3, 0));
		Touch (TouchPhase.Moved, drops [0]);
		Assert.True (drops [0].activeSelf);
		// The finger lands 0.25 right of the tissue's centre. Moving it to (1, -2) should put the
		// tissue at (0.75, -2), keeping that offset.
		Touch (TouchPhase.Began, new Vector3 (-2.75f, -5, 0));
		Touch (TouchPhase.Moved, new Vector3 (1, -2, 0));
		Assert.Equal (new Vector3 (0.75f, -2, 0), tissue.transform.position);
		// Lifting after two drops should send the tissue back to (-3, -5), with the third drop
		// still there and no check marks.
		Drag (tissue, 1, drops [0], drops [1]);
		Assert.Equal (new Vector3 (-3, -5, 0), tissue.transform.position);
		Assert.True (drops [2].activeSelf);
		Assert.False (small.activeSelf || big.activeSelf);
	}

	[Fact]
	public void Wounds_CottonBudFadesBothAndTicks () {
		GameObject bud = Obj (-3, -5), wound1 = Obj (-2, 0), wound2 = Obj (2, 0);
		DragWoundHealer h = bud.AddComponent<DragWoundHealer> ();
		h.wound1 = wound1;
		h.wound2 = wound2;
		h.cotonBud = bud;
		h.arrow = Obj ();
		h.arrow2 = Obj ();
		h.biglistMark = big;
		h.smallListMark = small;
		// Nine frames over the first wound should only fade it, to alpha 0.8. Sixty frames over
		// each wound should then hide both and tick.
		Drag (bud, 9, wound1);
		Assert.Equal (0.8, wound1.GetComponent<SpriteRenderer> ().color.a, 4);
		Drag (bud, 60, wound1, wound2);
		Assert.False (wound1.activeSelf || wound2.activeSelf);
		AssertTicked ();
	}

	[Fact]
	public void HeadTool_OnCharacterShocksThenReturns () {
		GameObject tool = Obj (-3, -5), character = Obj (0, 0), arrow = Obj ();
		Animator anim = tool.AddComponent<Animator> ();
		HeadToolDrag h = tool.AddComponent<HeadToolDrag> ();
		h.character = character;
		h.arrow = arrow;
		headtoolAnimFunc f = tool.AddComponent<headtoolAnimFunc> ();
		f.checkMarksmall = small;
		f.checkMarkbig = big;
		// The Animator sits on the tool itself. The tool should set headShock, hide the arrow,
		// switch off the character's collider and return to (-3, -5).
		Drag (tool, 1, character);
		Assert.True (anim.GetBool ("headShock"));
		Assert.False (arrow.renderer.enabled || character.collider2D.enabled);
		Assert.Equal (new Vector3 (-3, -5, 0), tool.transform.position);
		tool.SendMessage ("checkListEnable");
		AssertTicked ();
	}

	[Fact]
	public void Stethoscope_RingOnChestShowsMonitorAndLines () {
		GameObject tool = Obj (-3, -5), ring = Obj (-3, -5, false), top = Obj (0, 0), monitor = Mark (), lines = Mark ();
		// The parent setter keeps world positions, so the ring stays on the tool at (-3, -5). It
		// is inactive, so the first touch can only find the tool.
		ring.transform.parent = tool.transform;
		Animator anim = lines.AddComponent<Animator> ();
		HearSythoScopDrag h = tool.AddComponent<HearSythoScopDrag> ();
		h.sythoScopTop = top;
		h.ringToDeactive = ring;
		h.heartBeatMonitor = monitor;
		h.linesanim = lines;
		linesAnimFunc f = lines.AddComponent<linesAnimFunc> ();
		f.checkMarkBig = big;
		f.checkMarkSmall = small;
		// Touching down on the tool should show the ring. Moving onto the chest piece should show
		// the monitor and the lines and set lineAnim. Lifting should hide the ring and the lines
		// again.
		Touch (TouchPhase.Began, tool);
		Assert.True (ring.activeSelf);
		Touch (TouchPhase.Moved, top);
		Assert.True (monitor.activeSelf && lines.activeSelf && anim.GetBool ("lineAnim"));
		lines.SendMessage ("CheckMarksDone");
		AssertTicked ();
		Touch (TouchPhase.Ended, top);
		Assert.False (ring.activeSelf || lines.activeSelf);
	}

	[Fact]
	public void Inhaler_ClampedOnNoseThenClockSwapsBack () {
		GameObject inhaler = Obj (2, -3), nose = Obj (3, 1), mouth = Obj (), tongue = Mark (), inNose = Obj (), clock = new GameObject ("clock");
		inNose.renderer.enabled = false;
		Animator anim = clock.AddComponent<Animator> ();
		InhalerDrag d = inhaler.AddComponent<InhalerDrag> ();
		d.clock = clock;
		d.nose = nose;
		d.mouthClosed = mouth;
		d.toungeOut = tongue;
		d.arrow = Obj ();
		d.inhalerObj = inNose;
		clockFunc c = clock.AddComponent<clockFunc> ();
		c.inhalerObj = inNose;
		c.inhalerdragObj = inhaler;
		c.smallCheckMark = small;
		c.bigCheckMark = big;
		c.openMouth = tongue;
		c.closeMouth = mouth;
		Touch (TouchPhase.Began, inhaler);
		// A move far to the upper left should stop the inhaler at (1.428408, 1.907199): x held at
		// its lower limit and y at its upper one.
		Touch (TouchPhase.Moved, new Vector3 (-9, 9, 0));
		Assert.Equal (new Vector3 (1.428408f, 1.907199f, 0), inhaler.transform.position);
		// Over the nose the open mouth and the inhaler in the nose should appear and TimeCheck
		// should be set, while the closed mouth and the dragged inhaler hide. SpriteOnOff should
		// tick and undo all of these.
		Touch (TouchPhase.Moved, nose);
		Assert.True (tongue.activeSelf && inNose.renderer.enabled && anim.GetBool ("TimeCheck"));
		Assert.False (mouth.activeSelf || inhaler.renderer.enabled);
		clock.SendMessage ("SpriteOnOff");
		AssertTicked ();
		Assert.True (mouth.activeSelf && inhaler.renderer.enabled);
		Assert.False (tongue.activeSelf || inNose.renderer.enabled || anim.GetBool ("TimeCheck"));
	}

	[Fact]
	public void BloodTest_RingOnNeedleInjectsAndEventsRun () {
		GameObject syringe = Obj (-3, -5), ring = Obj (-3, -5, false), needle = Obj (0, 0), injection = Mark ();
		GameObject[] parts = { Obj (), Obj (), Obj () };
		ring.transform.parent = syringe.transform;
		Animator anim = injection.AddComponent<Animator> ();
		InjDrag d = syringe.AddComponent<InjDrag> ();
		d.syrngNeedle = needle;
		d.ringToDeactive = ring;
		d.injection = injection;
		d.draginjectionPart1 = parts [0];
		d.draginjectionPart2 = parts [1];
		d.draginjectionPart3 = parts [2];
		// Dropping the syringe on the needle should show the injection with takeBlood set and
		// switch off the renderers of all three drag parts.
		Drag (syringe, 1, needle);
		Assert.True (injection.activeSelf && anim.GetBool ("takeBlood"));
		Assert.DoesNotContain (parts, g => g.renderer.enabled);
		// InjecAnimFunc is added only after the drag. SendMessage calls its methods whether or not
		// it has woken.
		InjecAnimFunc f = injection.AddComponent<InjecAnimFunc> ();
		AudioSource sound = injection.AddComponent<AudioSource> ();
		f.otherEquip = Obj ();
		f.bloodTest = Mark ();
		f.bloodSkaning = Mark ();
		f.checkListkBig = Obj ();
		f.checkListSmall = Obj ();
		f.blood = Mark ();
		f.indicator = Obj ();
		// The messages go in sequence. Disable hides the other equipment and the indicator's
		// collider. The next three show the blood test and the blood and play the injection's
		// sound. BloodScanner brings the equipment back, shows the scan, hides the test and
		// switches off both checklist colliders.
		injection.SendMessage ("Disable");
		Assert.False (f.otherEquip.activeSelf || f.indicator.collider2D.enabled);
		injection.SendMessage ("EnableBloodShelf");
		injection.SendMessage ("enableBlood");
		injection.SendMessage ("sound");
		Assert.True (f.bloodTest.activeSelf && f.blood.activeSelf && sound.isPlaying);
		injection.SendMessage ("BloodScanner");
		Assert.True (f.otherEquip.activeSelf && f.bloodSkaning.activeSelf);
		Assert.False (f.bloodTest.activeSelf || f.checkListkBig.collider2D.enabled || f.checkListSmall.collider2D.enabled);
	}

	[Fact]
	public void Syringe_OnInjectionHidesAndTakesBlood () {
		GameObject syringe = Obj (-3, -5), injection = Obj (0, 0), anim = new GameObject ("anim");
		Animator animator = anim.AddComponent<Animator> ();
		SyrngDrag d = syringe.AddComponent<SyrngDrag> ();
		d.syrngeAnimObj = anim;
		d.injection = injection;
		Drag (syringe, 1, injection);
		Assert.False (syringe.renderer.enabled);
		Assert.True (animator.GetBool ("takeBlood"));
	}

	TowelListner Towel (GameObject towel, GameObject[] stains) {
		ItemDraging d = towel.AddComponent<ItemDraging> ();
		d.listener = new GameObject ("listener");
		// While held, the towel is expected to scale to (x, y, 1), here (2, 3, 1). The mask 1 << 8
		// selects layer 8 alone.
		d.x = 2;
		d.y = 3;
		d.layermask = 1 << 8;
		TowelListner l = d.listener.AddComponent<TowelListner> ();
		l.itemToDrag = towel;
		l.liquidWaste = stains [0];
		l.scratchMark1 = stains [1];
		l.scratchMark2 = stains [2];
		l.scratchMark3 = stains [3];
		l.dust1 = stains [4];
		l.dust2 = stains [5];
		l.miniMark1 = stains [6];
		l.miniMark2 = stains [7];
		l.miniMark3 = stains [8];
		l.smallcheckMark = small;
		l.bigcheckMark = big;
		return l;
	}

	[Fact]
	public void TowelAndListener_WipeStainsFadeSpillAndTickAt24 () {
		GameObject towel = Obj (-3, -5);
		towel.layer = 8;
		// The stains are 4 units apart, so the towel box, 2 by 3 while held, overlaps one of them
		// at a time. Their order matches the listener fields that Towel fills: liquidWaste first,
		// then the scratch marks, the dust and the mini marks.
		GameObject[] stains = { Obj (4, 4), Obj (-4, 0), Obj (-4, 4), Obj (-4, 8), Obj (0, 4), Obj (0, 8), Obj (4, 0), Obj (4, 8), Obj (0, 12) };
		Towel (towel, stains);
		Touch (TouchPhase.Began, towel);
		Assert.Equal (new Vector3 (2, 3, 1), towel.transform.localScale);
		foreach (GameObject g in stains) Touch (TouchPhase.Moved, g);
		// Fifty more frames are held on the spill, stains[0]. The marks should still be hidden
		// until AppController.count reaches 24, which is set directly before the finger is lifted.
		Touch (TouchPhase.Moved, stains [0], 50);
		Assert.False (small.activeSelf);
		AppController.count = 24;
		Touch (TouchPhase.Ended, towel);
		Assert.DoesNotContain (stains, g => g.activeSelf);
		AssertTicked ();
		// On release the towel should return to (-3, -5) and scale (1, 1, 1).
		Assert.Equal (new Vector3 (-3, -5, 0), towel.transform.position);
		Assert.Equal (new Vector3 (1, 1, 1), towel.transform.localScale);
	}

	[Fact]
	public void Towel_OutsideTheLayerMaskIsNotPicked () {
		// The towel stays on layer 0, outside the mask 1 << 8, so it should not scale and should
		// not wipe the stain at the origin.
		GameObject towel = Obj (-3, -5);
		GameObject[] stains = { Obj (), Obj (), Obj (), Obj (), Obj (), Obj (), Obj (), Obj (), Obj (0, 0) };
		Towel (towel, stains);
		Touch (TouchPhase.Began, towel);
		Touch (TouchPhase.Moved, stains [8]);
		Assert.Equal (new Vector3 (1, 1, 1), towel.transform.localScale);
		Assert.True (stains [8].activeSelf);
	}

	[Fact]
	public void Scanner_ClampedPlaysOverDetectorTicksAndStops () {
		GameObject machine = Obj (0, -3), detector = Obj (-2, -5);
		AudioSource sound = machine.AddComponent<AudioSource> ();
		MachineDrag d = machine.AddComponent<MachineDrag> ();
		d.detactor = detector;
		d.arrow = Obj ();
		d.checkMarkBig = big;
		d.checkMarkSmall = small;
		Touch (TouchPhase.Began, machine);
		Assert.True (sound.isPlaying);
		// A move far to the lower right should stop the machine at (1, -6.89): x held at its upper
		// limit and y at its lower one. The sound should play from touch-down until the finger is
		// lifted.
		Touch (TouchPhase.Moved, new Vector3 (9, -9, 0));
		Assert.Equal (new Vector3 (1, -6.89f, 0), machine.transform.position);
		Touch (TouchPhase.Moved, detector);
		AssertTicked ();
		Touch (TouchPhase.Ended, detector);
		Assert.False (sound.isPlaying);
	}

	[Fact]
	public void Stitching_NeedleStitchesAndEventTicks () {
		GameObject tool = Obj (-3, -5), needle = Obj (0, 0), anim = new GameObject ("big needle"), cloth = Obj (), stitch = Mark ();
		Animator animator = needle.AddComponent<Animator> ();
		NeedleToDrag d = tool.AddComponent<NeedleToDrag> ();
		d.needle = needle;
		d.sampleneedle = Obj ();
		NeedleBigAnimFunc f = anim.AddComponent<NeedleBigAnimFunc> ();
		f.clothTored = cloth;
		f.stitch = stitch;
		f.needle = needle;
		f.checkMarksmall = small;
		f.checkMarkBig = big;
		// Dropping on the needle should set NeedlStiching on the needle's Animator. Enableitems
		// should then hide the torn cloth, hide the anim object itself and switch off the needle's
		// collider, while showing the stitch and both marks.
		Drag (tool, 1, needle);
		Assert.True (animator.GetBool ("NeedlStiching"));
		anim.SendMessage ("Enableitems");
		Assert.False (cloth.activeSelf || anim.activeSelf || needle.collider2D.enabled);
		Assert.True (stitch.activeSelf);
		AssertTicked ();
	}

	[Fact]
	public void Spray_FadesDirtClearsMiniMarksAndTicks () {
		GameObject gun = Obj (-3, -5), spray = new GameObject ("spray");
		// The spray is switched off before it gets a parent and keeps that state. It has no
		// collider, so it never answers a touch.
		spray.SetActive (false);
		spray.transform.parent = gun.transform;
		AudioSource sound = gun.AddComponent<AudioSource> ();
		SprayGunDrag d = gun.AddComponent<SprayGunDrag> ();
		GameObject[] dirt = { d.dirtSpot = Obj (-2, 0), d.dirtMark1 = Obj (0, 2), d.dirtMark2 = Obj (2, 0) };
		GameObject[] minis = { d.miniMark1 = Obj (-2, 3), d.miniMark2 = Obj (0, 5), d.miniMark3 = Obj (2, 3) };
		d.checkMark = small;
		d.checkMarkBigList = big;
		Touch (TouchPhase.Began, gun);
		Assert.True (spray.activeSelf && sound.isPlaying);
		// Each dirt layer needs up to 60 held frames to go, while the mini marks go after one
		// frame each. Once all six are gone, the spray should be hidden and the sound stopped.
		Drag (gun, 60, dirt);
		Drag (gun, 1, minis);
		Assert.DoesNotContain (dirt, g => g.activeSelf);
		Assert.DoesNotContain (minis, g => g.activeSelf);
		AssertTicked ();
		Assert.False (spray.activeSelf || sound.isPlaying);
	}

	[Fact]
	public void Plasters_EachTargetClicksAndHidesItsWound () {
		GameObject plaster = Obj (-3, -5), target1 = Obj (-2, 0), target2 = Obj (2, 0);
		Animator anim1 = target1.AddComponent<Animator> (), anim2 = target2.AddComponent<Animator> ();
		SunnyPlastDrag d = plaster.AddComponent<SunnyPlastDrag> ();
		d.sunnyplast1 = target1;
		d.sunnyplast2 = target2;
		d.WoundToDeactive1 = Obj ();
		d.WoundToDeactive2 = Obj ();
		d.checkMarkSmall = small;
		d.checkMarkBig = big;
		// The first target alone should set Click1 and hide its wound without ticking. The second
		// target should set Click2, hide the second wound and tick.
		Drag (plaster, 1, target1);
		Assert.True (anim1.GetBool ("Click1") && !d.WoundToDeactive1.activeSelf);
		Assert.False (small.activeSelf);
		Drag (plaster, 1, target2);
		Assert.True (anim2.GetBool ("Click2") && !d.WoundToDeactive2.activeSelf);
		AssertTicked ();
	}

	ToolsDrag Surgeon (GameObject tool, GameObject hand, GameObject body) {
		body.AddComponent<Animator> ();
		tool.AddComponent<AudioSource> ();
		ToolsDrag d = tool.AddComponent<ToolsDrag> ();
		d.toolsSprite = new Sprite ();
		d.toolInHand = hand;
		d.surgeonBody = body;
		d.arrow = new GameObject ("arrow");
		d.arrow.AddComponent<Animator> ();
		body.AddComponent<surgonAnimFunc> ().handtool = hand;
		// The frame wakes and starts ToolsDrag and surgonAnimFunc before the tests send them
		// messages.
		Frames ();
		return d;
	}

	[Fact]
	public void Surgeon_ToolDroppedInHandOperatesOnlyWhenNotAnimating () {
		GameObject tool = Obj (-3, -5), hand = Obj (0, 0), body = new GameObject ("surgeon");
		ToolsDrag d = Surgeon (tool, hand, body);
		SpriteRenderer inHand = hand.GetComponent<SpriteRenderer> ();
		Animator anim = body.GetComponent<Animator> ();
		// While AnimStart is in force, a drop in the hand should leave the hand's sprite unset.
		body.SendMessage ("AnimStart");
		Drag (tool, 1, hand);
		Assert.Null (inHand.sprite);
		body.SendMessage ("AnimStop");
		// After AnimStop the same drop should put toolsSprite in the hand, set startOpp and play
		// the tool's sound. Lifting should hide the tool.
		Touch (TouchPhase.Began, tool);
		Touch (TouchPhase.Moved, hand);
		Assert.Same (d.toolsSprite, inHand.sprite);
		Assert.True (anim.GetBool ("startOpp") && tool.audio.isPlaying);
		Touch (TouchPhase.Ended, hand);
		Assert.False (tool.activeSelf);
		// animationStop should swap startOpp for stopOpp, and SpriteDeactive should empty the hand
		// again.
		body.SendMessage ("animationStop");
		Assert.True (anim.GetBool ("stopOpp") && !anim.GetBool ("startOpp"));
		body.SendMessage ("SpriteDeactive");
		Assert.Null (inHand.sprite);
	}

	[Fact]
	public void Surgeon_ToolNotDroppedInHandReturns () {
		GameObject tool = Obj (-3, -5), hand = Obj (0, 0);
		Surgeon (tool, hand, new GameObject ("surgeon"));
		// A drop on any object other than the hand should keep the tool and send it back to (-3,
		// -5).
		Drag (tool, 1, Obj (2, 2));
		Assert.True (tool.activeSelf);
		Assert.Equal (new Vector3 (-3, -5, 0), tool.transform.position);
	}

	[Fact]
	public void TowelDrops_WipingAllThreeTicks () {
		GameObject towel = Obj (-3, -5);
		TowelDrag t = towel.AddComponent<TowelDrag> ();
		GameObject[] drops = { t.drop1 = Obj (-2, 0), t.drop2 = Obj (0, 2), t.drop3 = Obj (2, 0) };
		t.checkMarkSmall = small;
		t.checkMarkBig = big;
		Drag (towel, 1, drops);
		Assert.DoesNotContain (drops, g => g.activeSelf);
		AssertTicked ();
	}

	[Fact]
	public void WaterPipe_FadesCoatAndBloodMarksTicksAndStops () {
		GameObject pipe = Obj (-3, -5), water = new GameObject ("water");
		water.transform.parent = pipe.transform;
		AudioSource sound = pipe.AddComponent<AudioSource> ();
		WaterPipeDrag d = pipe.AddComponent<WaterPipeDrag> ();
		GameObject[] layers = { d.coatLayer = Obj (-2, 0), d.lightBloodMark1 = Obj (0, 2), d.lightBloodMark2 = Obj (2, 0), d.lightBloodMark3 = Obj (0, -2) };
		d.checkMark = small;
		d.checkMarkBigList = big;
		// Each of the four layers is held for 60 frames. All should go, and the sound and the
		// water child should stop.
		Drag (pipe, 60, layers);
		Assert.DoesNotContain (layers, g => g.activeSelf);
		AssertTicked ();
		Assert.False (sound.isPlaying || water.activeSelf);
	}

	[Fact]
	public void BloodPressure_CuffOnArmShowsPump () {
		GameObject cuff = Obj (-3, -5), arm = Obj (0, 0), line = Obj (), vessel = Mark ();
		Animator anim = vessel.AddComponent<Animator> ();
		bpApratus b = cuff.AddComponent<bpApratus> ();
		b.arrow = Obj ();
		b.bpApratusLine1 = line;
		b.bpcough = cuff;
		b.bpApratusObj = arm;
		b.bpApratusVessel = vessel;
		// The cuff's own fields point at itself, so dropping it on the arm should hide it and the
		// line, and show the vessel with BpPump set.
		Drag (cuff, 1, arm);
		Assert.True (vessel.activeSelf && vessel.renderer.enabled && anim.GetBool ("BpPump"));
		Assert.False (line.renderer.enabled || cuff.renderer.enabled);
	}

	itemsToDrop Clutter (GameObject item, GameObject hand, GameObject bin) {
		// Both flags are static and NewScene leaves them alone, so each clutter test clears them
		// first.
		AppController.dropableItemPicked = false;
		AppController.dropableEndPhase = false;
		itemsToDrop d = item.AddComponent<itemsToDrop> ();
		d.hand = hand;
		d.dustBin = bin;
		d.bigListMark = big;
		d.smallListMark = small;
		d.gripedhand = new Sprite ();
		d.normalhand = new Sprite ();
		return d;
	}

	[Fact]
	public void Clutter_HandCarriesItemToBinWhichHidesIt () {
		GameObject item = Obj (0, 0), hand = Obj (0, 0), bin = Obj (4, 0);
		itemsToDrop d = Clutter (item, hand, bin);
		// With count 9 and the item under the hand, one frame should parent the item to the hand,
		// show the gripping hand and scale the item to 1.4.
		AppController.count = 9;
		Frames ();
		Assert.Same (hand.transform, item.transform.parent);
		Assert.Same (d.gripedhand, hand.GetComponent<SpriteRenderer> ().sprite);
		Assert.Equal (new Vector3 (1.4f, 1.4f, 1.4f), item.transform.localScale);
		// With the hand over the bin, the item should move to the bin at scale 0.6 and the hand
		// should open again.
		hand.transform.position = bin.transform.position;
		Frames ();
		Assert.Same (bin.transform, item.transform.parent);
		Assert.Same (d.normalhand, hand.GetComponent<SpriteRenderer> ().sprite);
		Assert.Equal (new Vector3 (0.6f, 0.6f, 0.6f), item.transform.localScale);
		AppController.dropableEndPhase = true;
		AppController.count = 14;
		// The item is now the bin's child, and a child's position is its parent's plus its local
		// one, so moving the bin carries the item along. In the end phase with count 14 it should
		// be hidden and ticked.
		bin.transform.position = new Vector3 (5.86f, 0, 0);
		Frames ();
		Assert.False (item.activeSelf);
		AssertTicked ();
	}

	[Fact]
	public void Clutter_NotPickedUpTo8AndReturnedFromHandInEndPhase () {
		GameObject item = Obj (0, 0), hand = Obj (0, 0);
		itemsToDrop d = Clutter (item, hand, Obj (4, 0));
		// A count of 8 should not let the hand pick the item up, while 9 should.
		AppController.count = 8;
		Frames ();
		Assert.Null (item.transform.parent);
		AppController.count = 9;
		Frames ();
		// In the end phase, a hand away from the bin should drop the item back at the origin,
		// return to the origin itself with the open sprite and clear dropableItemPicked.
		hand.transform.position = new Vector3 (-2, -2, 0);
		AppController.dropableEndPhase = true;
		Frames ();
		Assert.Null (item.transform.parent);
		Assert.Equal (new Vector3 (0, 0, 0), item.transform.position);
		Assert.Equal (new Vector3 (0, 0, 0), hand.transform.position);
		Assert.Same (d.normalhand, hand.GetComponent<SpriteRenderer> ().sprite);
		Assert.False (AppController.dropableItemPicked);
	}
}
