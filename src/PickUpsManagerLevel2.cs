/*
 * Scatters pickup prefabs (cash, fuel, health, boost, slow motion, revive and rocket) along a
 * track whose path points are the children of PathParent. Start places a first set of items.
 * Update then watches the lap counter and the player's current point, and adds more batches once
 * per lap when the player reaches point 342. Each Place method rolls UnityEngine.Random to choose
 * a lane and passes a 1-based point range to an Instantiate helper. The helper picks one point in
 * that range, turns it into a child index and spawns the prefab there with a fixed world offset.
 * This class never removes the items it spawns.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Holoville.HOTween;

/// <summary>
/// All item positions come from hard-coded point numbers, so the path under PathParent needs at
/// least as many children as the largest number used. That number is 330, from the last cash group,
/// so the path needs 330 children.
/// </summary>
public class PickUpsManagerLevel2 : MonoBehaviour {

	/// <summary>
	/// The children of this object, in order, are the path points. Every Instantiate helper uses
	/// child index = point number minus 1.
	/// </summary>
	public GameObject PathParent;
	/// <summary>
	/// Only its currentPoint is read here, compared against 342 in Update to decide when the next
	/// batch is placed.
	/// </summary>
	public hoMove PlayerhoMove;

	/// <summary>
	/// Each helper spawns a new, unparented copy of one of these prefabs with identity rotation.
	/// </summary>
	public GameObject FuelPackk;
	public GameObject HealthPackk;
	public GameObject RocketPack;
	public GameObject CashPack;
	public GameObject SlowMotionPack;
	public GameObject BoostPack;
	public GameObject RevivePack;

	/// <summary>
	/// Supplies CurrentLap and FinalLap, which Update reads every frame.
	/// </summary>
	public LapCountManagerCS LCMCS;

	/// <summary>
	/// These latches start false and nothing in this class sets them back, so each Update block can
	/// run only once for the life of this component.
	/// </summary>
	bool once1;
	bool once2;
	bool once3;
	bool once6;

	// Use this for initialization
	void Start () {

		// The initial layout holds only cash, health, boost and slow motion. Fuel first appears
		// from Update's lap 1 block and revive from the lap 2 block.
		PlaceLap1Cashh ();
		PlaceLap1Healthh ();
		PlaceLap1Boostt ();
		PlaceLap1SlowMotionn ();

	}
	
	// Update is called once per frame
	void Update () {

		//if lap 1 items appear on lap2
		if (LCMCS.CurrentLap == 1 && PlayerhoMove.currentPoint >= 342 && !once1) {
			// Runs on the first frame where CurrentLap is 1 and the player is at or past point
			// 342. Setting once1 first stops later frames at the same point from spawning again.
			// Cash is rolled again on the same point ranges, so the new cash may sit in a
			// different lane from the first set.
			once1 = true;
			print ("place Lap2 Items");
				
			PlaceLap1Cashh ();
			PlaceLap2Fuell ();
		}

		//if lap 2 items appear on lap3
		if (LCMCS.CurrentLap == 2 && PlayerhoMove.currentPoint >= 342 && !once2) {
			// Same pattern for CurrentLap 2: a fresh cash layout plus fuel, health, boost and
			// revive, each on its own point range.
			once2 = true;
			print ("place Lap3 Items");
			PlaceLap1Cashh ();
			PlaceLap3Fuell ();
			PlaceLap3Healthh ();
			PlaceLap3Boostt ();
			PlaceLap3Revivee ();
		}

		//if lap 3 items appear on lap4
		if (LCMCS.CurrentLap == 3 && PlayerhoMove.currentPoint >= 342 && !once3) {
			// For CurrentLap 3 only cash and the mirrored fuel pattern are added.
			once3 = true;
			print ("place Lap4 Items");
			PlaceLap1Cashh ();
			PlaceLap4Fuell ();
		}
		

		//if lap 4 items appear on lap6
		if (LCMCS.CurrentLap < LCMCS.FinalLap && PlayerhoMove.currentPoint >= 342 && !once6) {
			// This test checks no particular lap. It passes on the first frame where the lap is
			// below FinalLap and the point is at least 342. If FinalLap is above 1, that is the
			// same frame as the lap 1 block, so the rocket is placed then and never again.
			once6 = true;
			print ("place Lap6 Items");
			PlaceLap4RocketPack ();
		}

	}
 
	#region rockets

	/// <summary>
	/// Places a single rocket at point 100 or 101, in one of three lanes, each equally likely.
	/// </summary>
	void PlaceLap4RocketPack (){
		// Random.Range with int arguments excludes the maximum, so (1, 4) returns 1, 2 or 3, one
		// value per case.
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:
			InstantiateRocketPack (100, 101);
			break;
		case 2:
			InstantiateRocketPackOnLeftLane (100, 101);
			break;
		case 3:
			InstantiateRocketPackOnRightLane (100, 101);
			break;
		}
	}
	#endregion

	#region Cash
	/// <summary>
	/// Lays eight groups of three cash packs, at points 18 to 20, 58 to 60, 138 to 140, 178 to 180,
	/// 218 to 220, 258 to 260, 288 to 290 and 328 to 330. All three packs in a group share one
	/// lane, and each group rolls its own lane.
	/// </summary>
	void PlaceLap1Cashh(){
		
		// Each call passes equal bounds, for example (18, 18). The helper then calls Range(18,
		// 19), which can only return 18, so the pack lands exactly on child 17.
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:
			InstantiateCashPackOnRightLane (18, 18);
			InstantiateCashPackOnRightLane (19, 19);
			InstantiateCashPackOnRightLane (20, 20);
			break;
		case 2:
			InstantiateCashPackOnCenterLane (18, 18);
			InstantiateCashPackOnCenterLane (19, 19);
			InstantiateCashPackOnCenterLane (20, 20);
			break;
		case 3:
			InstantiateCashPackOnLeftLane (18, 18);
			InstantiateCashPackOnLeftLane (19, 19);
			InstantiateCashPackOnLeftLane (20, 20);
			break;
		}

		// A new roll per group means neighbouring groups are independent. All three lanes can
		// occur in one layout.
		int i1 = UnityEngine.Random.Range (1, 4);
		switch (i1) {
		case 1:
			InstantiateCashPackOnRightLane (58, 58);
			InstantiateCashPackOnRightLane (59, 59);
			InstantiateCashPackOnRightLane (60, 60);
			break;
		case 2:
			InstantiateCashPackOnCenterLane (58, 58);
			InstantiateCashPackOnCenterLane (59, 59);
			InstantiateCashPackOnCenterLane (60, 60);
			break;
		case 3:
			InstantiateCashPackOnLeftLane (58, 58);
			InstantiateCashPackOnLeftLane (59, 59);
			InstantiateCashPackOnLeftLane (60, 60);
			break;
		}


		int i2 = UnityEngine.Random.Range (1, 4);
		switch (i2) {
		case 1:
			InstantiateCashPackOnRightLane (138, 138);
			InstantiateCashPackOnRightLane (139, 139);
			InstantiateCashPackOnRightLane (140, 140);
			break;
		case 2:
			InstantiateCashPackOnCenterLane (138, 138);
			InstantiateCashPackOnCenterLane (139, 139);
			InstantiateCashPackOnCenterLane (140, 140);
			break;
		case 3:
			InstantiateCashPackOnLeftLane (138, 138);
			InstantiateCashPackOnLeftLane (139, 139);
			InstantiateCashPackOnLeftLane (140, 140);
			break;
		}

		int i3 = UnityEngine.Random.Range (1, 4);
		switch (i3) {
		case 1:
			InstantiateCashPackOnRightLane (178, 178);
			InstantiateCashPackOnRightLane (179, 179);
			InstantiateCashPackOnRightLane (180, 180);
			break;
		case 2:
			InstantiateCashPackOnCenterLane (178, 178);
			InstantiateCashPackOnCenterLane (179, 179);
			InstantiateCashPackOnCenterLane (180, 180);
			break;
		case 3:
			InstantiateCashPackOnLeftLane (178, 178);
			InstantiateCashPackOnLeftLane (179, 179);
			InstantiateCashPackOnLeftLane (180, 180);
			break;
		}

		int i4 = UnityEngine.Random.Range (1, 4);
		switch (i4) {
		case 1:
			InstantiateCashPackOnRightLane (218, 218);
			InstantiateCashPackOnRightLane (219, 219);
			InstantiateCashPackOnRightLane (220, 220);
			break;
		case 2:
			InstantiateCashPackOnCenterLane (218, 218);
			InstantiateCashPackOnCenterLane (219, 219);
			InstantiateCashPackOnCenterLane (220, 220);
			break;
		case 3:
			InstantiateCashPackOnLeftLane (218, 218);
			InstantiateCashPackOnLeftLane (219, 219);
			InstantiateCashPackOnLeftLane (220, 220);
			break;
		}

		int i5 = UnityEngine.Random.Range (1, 4);
		switch (i5) {
		case 1:
			InstantiateCashPackOnRightLane (258, 258);
			InstantiateCashPackOnRightLane (259, 259);
			InstantiateCashPackOnRightLane (260, 260);
			break;
		case 2:
			InstantiateCashPackOnCenterLane (258, 258);
			InstantiateCashPackOnCenterLane (259, 259);
			InstantiateCashPackOnCenterLane (260, 260);
			break;
		case 3:
			InstantiateCashPackOnLeftLane (258, 258);
			InstantiateCashPackOnLeftLane (259, 259);
			InstantiateCashPackOnLeftLane (260, 260);
			break;
		}


		int i6 = UnityEngine.Random.Range (1, 4);
		switch (i6) {
		case 1:
			InstantiateCashPackOnRightLane (288, 288);
			InstantiateCashPackOnRightLane (289, 289);
			InstantiateCashPackOnRightLane (290, 290);
			break;
		case 2:
			InstantiateCashPackOnCenterLane (288, 288);
			InstantiateCashPackOnCenterLane (289, 289);
			InstantiateCashPackOnCenterLane (290, 290);
			break;
		case 3:
			InstantiateCashPackOnLeftLane (288, 288);
			InstantiateCashPackOnLeftLane (289, 289);
			InstantiateCashPackOnLeftLane (290, 290);
			break;
		}

		int i7 = UnityEngine.Random.Range (1, 4);
		switch (i7) {
		case 1:
			InstantiateCashPackOnRightLane (328, 328);
			InstantiateCashPackOnRightLane (329, 329);
			InstantiateCashPackOnRightLane (330, 330);
			break;
		case 2:
			InstantiateCashPackOnCenterLane (328, 328);
			InstantiateCashPackOnCenterLane (329, 329);
			InstantiateCashPackOnCenterLane (330, 330);
			break;
		case 3:
			InstantiateCashPackOnLeftLane (328, 328);
			InstantiateCashPackOnLeftLane (329, 329);
			InstantiateCashPackOnLeftLane (330, 330);
			break;
		}
	}
	#endregion

	#region Fuel
	/// <summary>
	/// Two fuel groups of three points each, 128 to 130 and 200 to 202, each with its own lane
	/// roll.
	/// </summary>
	void PlaceLap1Fuell(){
		int fuelOccurance = UnityEngine.Random.Range (1,4);
		switch (fuelOccurance) {
		case 1:		// center
			InstantiateFuelPack (128, 128);
			InstantiateFuelPack (129, 129);
			InstantiateFuelPack (130, 130);
			break;
		case 2:		// left lane
			InstantiateFuelPackOnLeftLane (128, 128);
			InstantiateFuelPackOnLeftLane (129, 129);
			InstantiateFuelPackOnLeftLane (130, 130);
			break;
		case 3:		// right lane 
			InstantiateFuelPackOnRightLane (128, 128);
			InstantiateFuelPackOnRightLane (129, 129);
			InstantiateFuelPackOnRightLane (130, 130);
			break;
		}



		int fuelOccurance2 = UnityEngine.Random.Range (1,4);
		switch (fuelOccurance2) {
		case 1:		// center
			InstantiateFuelPack (200, 200);
			InstantiateFuelPack (201, 201);
			InstantiateFuelPack (202, 202);
			break;
		case 2:		// left lane
			InstantiateFuelPackOnLeftLane (200, 200);
			InstantiateFuelPackOnLeftLane (201, 201);
			InstantiateFuelPackOnLeftLane (202, 202);
			break;
		case 3:		// right lane 
			InstantiateFuelPackOnRightLane (200, 200);
			InstantiateFuelPackOnRightLane (201, 201);
			InstantiateFuelPackOnRightLane (202, 202);
			break;
		}
	}

	/// <summary>
	/// Called from the lap 1 block in Update. Places one fuel group at points 143 to 145 in a
	/// random lane.
	/// </summary>
	void PlaceLap2Fuell(){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:
			InstantiateFuelPack (143, 143);
			InstantiateFuelPack (144, 144);
			InstantiateFuelPack (145, 145);
			break;
		case 2:
			InstantiateFuelPackOnLeftLane (143, 143);
			InstantiateFuelPackOnLeftLane (144, 144);
			InstantiateFuelPackOnLeftLane (145, 145);
			break;
		case 3:
			InstantiateFuelPackOnRightLane (143, 143);
			InstantiateFuelPackOnRightLane (144, 144);
			InstantiateFuelPackOnRightLane (145, 145);
			break;
		}
	}

	/// <summary>
	/// Called from the lap 2 block. Places one fuel group at points 150 to 152.
	/// </summary>
	void PlaceLap3Fuell (){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:
			InstantiateFuelPack (150, 150);
			InstantiateFuelPack (151, 151);
			InstantiateFuelPack (152, 152);
			break;
		case 2:
			InstantiateFuelPackOnLeftLane (150, 150);
			InstantiateFuelPackOnLeftLane (151, 151);
			InstantiateFuelPackOnLeftLane (152, 152);
			break;
		case 3:
			InstantiateFuelPackOnRightLane (150, 150);
			InstantiateFuelPackOnRightLane (151, 151);
			InstantiateFuelPackOnRightLane (152, 152);
			break;
		}
	}

	/// <summary>
	/// Called from the lap 3 block. The first part puts one fuel pack in each lane at points 153,
	/// 155 and 157, a diagonal whose direction the roll decides. The second part adds a single pack
	/// near point 240.
	/// </summary>
	void PlaceLap4Fuell (){
		// Range(1, 3) returns only 1 or 2, one value for each of the two mirrored cases.
		int i1 = UnityEngine.Random.Range (1, 3);
		switch (i1) {
		case 1:
			InstantiateFuelPackOnRightLane (153, 153);
			InstantiateFuelPack (155, 155);
			InstantiateFuelPackOnLeftLane (157, 157);
			break;
		case 2:
			InstantiateFuelPackOnRightLane (157, 157);
			InstantiateFuelPack (155, 155);
			InstantiateFuelPackOnLeftLane (153, 153);
			break;
		}

		// Each case changes the point (240, 241 or 242) as well as the lane.
		int i2 = UnityEngine.Random.Range (1, 4);
		switch (i2) {
		case 1:
			InstantiateFuelPack (240, 240);
			break;
		case 2:
			InstantiateFuelPackOnLeftLane (241, 241);
			break;
		case 3:
			InstantiateFuelPackOnRightLane (242, 242);
			break;
		}
	}
	#endregion

	#region Health
	/// <summary>
	/// Places one health pack in a random lane at point 250 or 251. Update's lap 2 block places
	/// another on the same range through PlaceLap3Healthh.
	/// </summary>
	void PlaceLap1Healthh(){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:		// center
			// Unlike cash, the bounds differ here, so the helper also chooses the point.
			// Range(250, 252) gives 250 or 251, which is child 249 or 250.
			InstantiateHealthPack (250, 251);
			break;
		case 2:		// left lane
			InstantiateHealthPackOnLeftLane (250, 251);
			break;
		case 3:		// right lane 
			InstantiateHealthPackOnRightLane (250, 251);
			break;
		}



	}

	/// <summary>
	/// Places two health packs, near points 110 and 220, each in its own random lane.
	/// </summary>
	void PlaceLap2Healthh(){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:		// center
			InstantiateHealthPack (110, 111);
			break;
		case 2:		// left lane
			InstantiateHealthPackOnLeftLane (110, 111);
			break;
		case 3:		// right lane 
			InstantiateHealthPackOnRightLane (110, 111);
			break;
		}


		int i1 = UnityEngine.Random.Range (1, 4);
		switch (i1) {
		case 1:		// center
			InstantiateHealthPack (220, 221);
			break;
		case 2:		// left lane
			InstantiateHealthPackOnLeftLane (220, 221);
			break;
		case 3:		// right lane 
			InstantiateHealthPackOnRightLane (220, 221);
			break;
		}
	}

	void PlaceLap3Healthh(){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:		// center
			InstantiateHealthPack (250, 251);
			break;
		case 2:		// left lane
			InstantiateHealthPackOnLeftLane (250, 251);
			break;
		case 3:		// right lane 
			InstantiateHealthPackOnRightLane (250, 251);
			break;
		}
	}

	/// <summary>
	/// Places two health packs, near points 90 and 230, each with an independent lane roll.
	/// </summary>
	void PlaceLap4Healthh(){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:		// center
			InstantiateHealthPack (90, 91);
			break;
		case 2:		// left lane
			InstantiateHealthPackOnLeftLane (90, 91);
			break;
		case 3:		// right lane 
			InstantiateHealthPackOnRightLane (90, 91);
			break;
		}


		int i1 = UnityEngine.Random.Range (1, 4);
		switch (i1) {
		case 1:		// center
			InstantiateHealthPack (230, 231);
			break;
		case 2:		// left lane
			InstantiateHealthPackOnLeftLane (230, 231);
			break;
		case 3:		// right lane 
			InstantiateHealthPackOnRightLane (230, 231);
			break;
		}
	}
	#endregion

	#region Boost
	/// <summary>
	/// Places one boost pack at point 150 or 151 in a random lane. Here case 1 is the right lane
	/// and case 3 the left, the reverse of the fuel order; with equal odds this changes nothing.
	/// </summary>
	void PlaceLap1Boostt(){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:		// right lane
			InstantiateBoostPackOnRightLane (150, 151);
			break;
		case 2:		// center
			InstantiateBoostPackOnCenterLane (150, 151);
			break;
		case 3:
			InstantiateBoostPackOnLeftLane (150, 151);
			break;
		}		
	}

	/// <summary>
	/// Places two boost packs, at 76 to 77 and 215 to 216, each with its own lane roll.
	/// </summary>
	void PlaceLap2Boostt(){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:		// right lane
			InstantiateBoostPackOnRightLane (76, 77);
			break;
		case 2:		// center
			InstantiateBoostPackOnCenterLane (76, 77);
			break;
		case 3:
			InstantiateBoostPackOnLeftLane (76, 77);
			break;
		}
		int i1 = UnityEngine.Random.Range (1, 4);
		switch (i1) {
		case 1:		// right lane
			InstantiateBoostPackOnRightLane (215, 216);
			break;
		case 2:		// center
			InstantiateBoostPackOnCenterLane (215, 216);
			break;
		case 3:
			InstantiateBoostPackOnLeftLane (215, 216);
			break;
		}
	}
	/// <summary>
	/// Called from the lap 2 block. Places one boost pack at point 153 or 154.
	/// </summary>
	void PlaceLap3Boostt(){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:		// right lane
			InstantiateBoostPackOnRightLane (153, 154);
			break;
		case 2:		// center
			InstantiateBoostPackOnCenterLane (153, 154);
			break;
		case 3:
			InstantiateBoostPackOnLeftLane (153, 154);
			break;
		}
	}

	/// <summary>
	/// Places three boost packs, near points 89, 174 and 184, each in its own random lane.
	/// </summary>
	void PlaceLap4Boostt(){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:		// right lane
			InstantiateBoostPackOnRightLane (89, 90);
			break;
		case 2:		// center
			InstantiateBoostPackOnCenterLane (89, 90);
			break;
		case 3:
			InstantiateBoostPackOnLeftLane (89, 90);
			break;
		}
		int i1 = UnityEngine.Random.Range (1, 4);
		switch (i1) {
		case 1:		// right lane
			InstantiateBoostPackOnRightLane (174, 175);
			break;
		case 2:		// center
			InstantiateBoostPackOnCenterLane (174, 175);
			break;
		case 3:
			InstantiateBoostPackOnLeftLane (174, 175);
			break;
		}
		int i2 = UnityEngine.Random.Range (1, 4);
		switch (i2) {
		case 1:		// right lane
			InstantiateBoostPackOnRightLane (184, 185);
			break;
		case 2:		// center
			InstantiateBoostPackOnCenterLane (184, 185);
			break;
		case 3:
			InstantiateBoostPackOnLeftLane (184, 185);
			break;
		}
	}
	#endregion

	#region SlowMotion
	/// <summary>
	/// Places one slow motion pack in a random lane at a point from 40 to 43. Because the bounds
	/// are three apart, the helper spreads it over four points.
	/// </summary>
	void PlaceLap1SlowMotionn(){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:		// right lane
			InstantiateSlowMotionPackOnRightLane (40, 43);
			break;
		case 2:		// center
			InstantiateSlowMotionPackOnCenterLane (40, 43);
			break;
		case 3:		// left lane
			InstantiateSlowMotionPackOnLeftLane (40, 43);
			break;
		}
	}


	/// <summary>
	/// Places one slow motion pack at point 77 or 78.
	/// </summary>
	void PlaceLap2SlowMotionn(){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:		// right lane
			InstantiateSlowMotionPackOnRightLane (77, 78);
			break;
		case 2:		// center
			InstantiateSlowMotionPackOnCenterLane (77, 78);
			break;
		case 3:		// left lane
			InstantiateSlowMotionPackOnLeftLane (77, 78);
			break;


		}



	}

	/// <summary>
	/// Places two slow motion packs, at 71 to 74 and 184 to 187, each with its own lane roll.
	/// </summary>
	void PlaceLap3SlowMotionn(){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:		// right lane
			InstantiateSlowMotionPackOnRightLane (71, 74);
			break;
		case 2:		// center
			InstantiateSlowMotionPackOnCenterLane (71, 74);
			break;
		case 3:		// left lane
			InstantiateSlowMotionPackOnLeftLane (71, 74);
			break;


		}

		int i1 = UnityEngine.Random.Range (1, 4);
		switch (i1) {
		case 1:		// right lane
			InstantiateSlowMotionPackOnRightLane (184, 187);
			break;
		case 2:		// center
			InstantiateSlowMotionPackOnCenterLane (184, 187);
			break;
		case 3:		// left lane
			InstantiateSlowMotionPackOnLeftLane (184, 187);
			break;


		}

	}

	void PlaceLap4SlowMotionn(){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:		// right lane
			InstantiateSlowMotionPackOnRightLane (20, 21);
			break;
		case 2:		// center
			InstantiateSlowMotionPackOnCenterLane (20, 21);
			break;
		case 3:		// left lane
			InstantiateSlowMotionPackOnLeftLane (20, 21);
			break;


		}

		int i1 = UnityEngine.Random.Range (1, 4);
		switch (i1) {
		case 1:		// right lane
			InstantiateSlowMotionPackOnRightLane (177, 178);
			break;
		case 2:		// center
			InstantiateSlowMotionPackOnCenterLane (177, 178);
			break;
		case 3:		// left lane
			InstantiateSlowMotionPackOnLeftLane (177, 178);
			break;


		}

	}
	#endregion

	#region Revive
	/// <summary>
	/// Places one revive pack in a random lane at a point from 16 to 18.
	/// </summary>
	void PlaceLap1Revivee(){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:		// right lane
			InstantiateRevivePackOnRightLane (16, 18);
			break;
		case 2:		// center
			InstantiateRevivePackOnCenterLane (16, 18);
			break;
		case 3:		// left lane
			InstantiateRevivePackOnLeftLane (16, 18);
			break;
		}	
	}

	void PlaceLap2Revivee(){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:		// right lane
			InstantiateRevivePackOnRightLane (139, 142);
			break;
		case 2:		// center
			InstantiateRevivePackOnCenterLane (139, 142);
			break;
		case 3:		// left lane
			InstantiateRevivePackOnLeftLane (139, 142);
			break;
		}	


	}

	/// <summary>
	/// Called from the lap 2 block. Places one revive pack at a point from 17 to 19.
	/// </summary>
	void PlaceLap3Revivee(){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:		// right lane
			InstantiateRevivePackOnRightLane (17, 19);
			break;
		case 2:		// center
			InstantiateRevivePackOnCenterLane (17, 19);
			break;
		case 3:		// left lane
			InstantiateRevivePackOnLeftLane (17, 19);
			break;
		}	
	}

	void PlaceLap4Revivee(){
		int i = UnityEngine.Random.Range (1, 4);
		switch (i) {
		case 1:		// right lane
			InstantiateRevivePackOnRightLane (129, 132);
			break;
		case 2:		// center
			InstantiateRevivePackOnCenterLane (129, 132);
			break;
		case 3:		// left lane
			InstantiateRevivePackOnLeftLane (129, 132);
			break;
		}	
	}
	#endregion

	#region InstantiationRockets

	/// <summary>
	/// Every Instantiate helper follows the same steps. Random.Range(Pointt1, Pointt2 + 1) picks an
	/// integer from Pointt1 to Pointt2 inclusive. Subtracting 1 turns that 1-based point number
	/// into a 0-based child index. The child's world position plus an offset becomes the spawn
	/// position. For (100, 101), Range(100, 102) gives 100 or 101, so child 99 or 100. A point of
	/// 0, or one past the child count, gives an index GetChild cannot return.
	/// </summary>
	void InstantiateRocketPack (int Pointt1, int Pointt2){
		// Centre placement: no sideways offset, raised 1.5 units above the path point.
		Instantiate(RocketPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Pointt1, Pointt2+1)-1).transform.position + new Vector3(0, 1.5f, 0), Quaternion.identity);
	}

	/// <summary>
	/// The 4.7 unit shift is along world X whatever the path point's rotation, so it is only
	/// sideways to the track where the track runs along Z.
	/// </summary>
	void InstantiateRocketPackOnRightLane (int Pointt1, int Pointt2){
		Instantiate(RocketPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Pointt1, Pointt2+1)-1).transform.position + new Vector3(4.7f, 1.5f, 0), Quaternion.identity);
	}

	void InstantiateRocketPackOnLeftLane (int Pointt1, int Pointt2){
		Instantiate(RocketPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Pointt1, Pointt2+1)-1).transform.position + new Vector3(-4.7f, 1.5f, 0), Quaternion.identity);
	}

	#endregion


	#region InstantiationFuel

	/// <summary>
	/// In the fuel helpers the unsuffixed method is the centre lane. They use the same ±4.7 X and
	/// 1.5 Y offsets as the rockets.
	/// </summary>
	void InstantiateFuelPack(int Point1, int Point2){
		Instantiate(FuelPackk, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2+1)-1).transform.position + new Vector3(0, 1.5f, 0), Quaternion.identity);
	}

	void InstantiateFuelPackOnRightLane(int Point1, int Point2){
		Instantiate(FuelPackk, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2+1)-1).transform.position + new Vector3(4.7f, 1.5f, 0), Quaternion.identity);
	}

	void InstantiateFuelPackOnLeftLane(int Point1, int Point2){
		Instantiate(FuelPackk, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2+1)-1).transform.position + new Vector3(-4.7f, 1.5f, 0), Quaternion.identity);
	}

	#endregion

	#region InstantiationHealth

	/// <summary>
	/// The health helpers use the same offsets as fuel. Callers pass two-point ranges, so each pack
	/// lands on one of two neighbouring points.
	/// </summary>
	void InstantiateHealthPack (int Pointt1, int Pointt2){
		Instantiate(HealthPackk, PathParent.transform.GetChild(UnityEngine.Random.Range(Pointt1, Pointt2+1)-1).transform.position + new Vector3(0, 1.5f, 0), Quaternion.identity);
	}

	void InstantiateHealthPackOnRightLane (int Pointt1, int Pointt2){
		Instantiate(HealthPackk, PathParent.transform.GetChild(UnityEngine.Random.Range(Pointt1, Pointt2+1)-1).transform.position + new Vector3(4.7f, 1.5f, 0), Quaternion.identity);
	}

	void InstantiateHealthPackOnLeftLane (int Pointt1, int Pointt2){
		Instantiate(HealthPackk, PathParent.transform.GetChild(UnityEngine.Random.Range(Pointt1, Pointt2+1)-1).transform.position + new Vector3(-4.7f, 1.5f, 0), Quaternion.identity);
	}

	#endregion

	#region InstantiationCash

	/// <summary>
	/// Cash callers always pass equal bounds, so each pack lands on exactly one point with no
	/// random spread.
	/// </summary>
	void InstantiateCashPackOnCenterLane(int Point1, int Point2){
		Instantiate(CashPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2+1)-1).transform.position + new Vector3(0, 1.5f, 0), Quaternion.identity);
	}

	void InstantiateCashPackOnRightLane(int Point1, int Point2){
		Instantiate(CashPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2+1)-1).transform.position + new Vector3(4.7f, 1.5f, 0), Quaternion.identity);
	}

	void InstantiateCashPackOnLeftLane(int Point1, int Point2){
		Instantiate(CashPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2+1)-1).transform.position + new Vector3(-4.7f, 1.5f, 0), Quaternion.identity);
	}

	#endregion

	#region InstantiationSlowMotion

	/// <summary>
	/// Slow motion packs are raised 2 units instead of 1.5. Their lane offsets match the other
	/// items.
	/// </summary>
	void InstantiateSlowMotionPackOnCenterLane(int Point1, int Point2){
		Instantiate(SlowMotionPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2+1)-1).transform.position + new Vector3(0, 2f, 0), Quaternion.identity);
	}

	void InstantiateSlowMotionPackOnRightLane(int Point1, int Point2){
		Instantiate(SlowMotionPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2+1)-1).transform.position + new Vector3(4.7f, 2f, 0), Quaternion.identity);
	}

	void InstantiateSlowMotionPackOnLeftLane(int Point1, int Point2){
		Instantiate(SlowMotionPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2+1)-1).transform.position + new Vector3(-4.7f, 2f, 0), Quaternion.identity);
	}

	#endregion

	#region InstantiationBoost

	/// <summary>
	/// The boost helpers use the same offsets as cash. Callers pass two-point ranges such as (150,
	/// 151).
	/// </summary>
	void InstantiateBoostPackOnCenterLane(int Point1, int Point2){
		Instantiate(BoostPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2+1)-1).transform.position + new Vector3(0, 1.5f, 0), Quaternion.identity);
	}

	void InstantiateBoostPackOnRightLane(int Point1, int Point2){
		Instantiate(BoostPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2+1)-1).transform.position + new Vector3(4.7f, 1.5f, 0), Quaternion.identity);
	}

	void InstantiateBoostPackOnLeftLane(int Point1, int Point2){
		Instantiate(BoostPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2+1)-1).transform.position + new Vector3(-4.7f, 1.5f, 0), Quaternion.identity);
	}

	#endregion

	#region InstantiationRevive

	/// <summary>
	/// The revive helpers also use the 1.5 unit height. For (16, 18), Range(16, 19) gives 16, 17 or
	/// 18, so child 15, 16 or 17.
	/// </summary>
	void InstantiateRevivePackOnCenterLane(int Point1, int Point2){
		Instantiate(RevivePack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2+1)-1).transform.position + new Vector3(0, 1.5f, 0), Quaternion.identity);
	}

	void InstantiateRevivePackOnRightLane(int Point1, int Point2){
		Instantiate(RevivePack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2+1)-1).transform.position + new Vector3(4.7f, 1.5f, 0), Quaternion.identity);
	}

	void InstantiateRevivePackOnLeftLane(int Point1, int Point2){
		Instantiate(RevivePack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2+1)-1).transform.position + new Vector3(-4.7f, 1.5f, 0), Quaternion.identity);
	}

	#endregion
}
