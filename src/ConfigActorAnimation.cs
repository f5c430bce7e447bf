/*
 * Builds a fixed table of animation clip names for eleven actors, keyed by actor ID, and serves
 * lookups from it. A static constructor creates each entry, fills every action slot with clip-name
 * strings, stores the entry in the datas array, and registers the same object in map under its
 * ActorID. GetByKey then reads from map. ActorID is the only property routed through DataLock on
 * write and read, so each map key is whatever the ActorID getter returns when the entry is
 * registered. Both collections are public static and hold the same object references, so a change
 * made through one shows through the other.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Plain data record with one instance per actor. Each action that takes a single clip name is a
/// string. Each action that may take several names is a string array whose length is fixed when the
/// static table builds it.
/// </summary>
public class ConfigActorAnimation : IBaseDataObject
{
	/// <summary>
	/// Backing store for ActorID. It holds whatever DataLock.Instance.getintLockedValue returned
	/// for the assigned ID, which need not equal the ID itself. Code in this class should read the
	/// ID through the ActorID property, which passes this field back through getintUnLockedValue.
	/// </summary>
	private int _actorid;

	/// <summary>
	/// Leaves every property at its default: arrays and strings are null, and the ID backing field
	/// is zero, although the getter still passes that zero through DataLock. An instance made
	/// outside the static table needs its slots set before callers index or read them.
	/// </summary>
	public ConfigActorAnimation()
	{
	}
	/// <summary>
	/// Actor identifier used as the key in map. The static table assigns 10001 through 10011, one
	/// per entry, in array order.
	/// </summary>
	public  int  ActorID
	{
		// Every write goes through DataLock.Instance.getintLockedValue and only its result is
		// stored. Each assignment is therefore a call into that singleton, and the singleton must
		// be available whenever an ID is set, including during the static constructor.
		set
		{ this._actorid = DataLock.Instance.getintLockedValue(value);}
		// Each read returns getintUnLockedValue applied to the stored field, not the field itself.
		// The static constructor's map.Add reads the ID this way, so the dictionary key is this
		// getter's output and not the raw backing value.
		get
		{ return DataLock.Instance.getintUnLockedValue(_actorid);}
	}
	/// <summary>
	/// Every entry in the table gives Run a single name, so index 0 is the only valid index. A
	/// caller indexing past the length set in the static constructor would throw
	/// IndexOutOfRangeException.
	/// </summary>
	public  string[]  Run{ set; get;}
	/// <summary>
	/// Each entry holds four names, Jump01 to Jump04, so the valid indices are 0 to 3. Any code
	/// choosing among them has to stay below Jump.Length, which is 4 here.
	/// </summary>
	public  string[]  Jump{ set; get;}
	/// <summary>
	/// Three names per entry, Death01 to Death03, so the valid indices are 0 to 2.
	/// </summary>
	public  string[]  Death{ set; get;}
	public  string[]  LeftJump{ set; get;}
	public  string[]  RightJump{ set; get;}
	/// <summary>
	/// Also three names per entry, Slide01 to Slide03, sized and filled the same way as Death.
	/// </summary>
	public  string[]  Slide{ set; get;}
	public  string[]  BumpObstacle{ set; get;}
	/// <summary>
	/// Holds two names, Idle01 and Idle02. HomeIdle, HomeIdle2 and HomeIdle3 below are separate
	/// single strings and include Idle03, which this array does not contain.
	/// </summary>
	public  string[]  Idle{ set; get;}
	public  string[]  Fly{ set; get;}
	/// <summary>
	/// The single-clip slots from here down are plain strings. A slot never assigned would stay
	/// null, but every entry built in the static constructor sets all of them.
	/// </summary>
	public  string  HomeIdle{ set; get;}
	public  string  HomeIdle2{ set; get;}
	public  string  HomeIdle3{ set; get;}
	/// <summary>
	/// The three Say slots and UnhappySay1 hold names of the form Saying_ followed by a number
	/// rather than action clip names. The table stores them as literal strings, and nothing in this
	/// class checks them against any other data.
	/// </summary>
	public  string  HomeIdleSay1{ set; get;}
	public  string  HomeIdleSay2{ set; get;}
	public  string  HomeIdleSay3{ set; get;}
	public  string  ClickHead{ set; get;}
	public  string  ClickBelly{ set; get;}
	public  string  ClickFoot{ set; get;}
	public  string  ClickTail{ set; get;}
	/// <summary>
	/// The static table fills each touch triple from one base name plus the suffixes _start,
	/// _continue and _end. Renaming a clip set means updating all three slots in every entry.
	/// </summary>
	public  string  TouchHeadStart{ set; get;}
	public  string  TouchHeadContinue{ set; get;}
	public  string  TouchHeadEnd{ set; get;}
	public  string  TouchBellyStart{ set; get;}
	public  string  TouchBellyContinue{ set; get;}
	public  string  TouchBellyEnd{ set; get;}
	/// <summary>
	/// NeedPee, NeedPee2 and NeedPee3 take Pee01 to Pee03. Toilet2 and Toilet3 below use
	/// sub-numbered names such as Toilet02_01 instead. Because the suffix patterns differ from slot
	/// to slot, each slot has to be matched to its clip individually.
	/// </summary>
	public  string  NeedPee{ set; get;}
	public  string  NeedPee2{ set; get;}
	public  string  NeedPee3{ set; get;}
	public  string  Hungry{ set; get;}
	public  string  Sleey{ set; get;}
	public  string  Unhappy{ set; get;}
	public  string  Unhappy2{ set; get;}
	public  string  UnhappySay1{ set; get;}
	public  string  TurnLeft{ set; get;}
	public  string  TurnRight{ set; get;}
	public  string  OpenMouth{ set; get;}
	public  string  EatFood{ set; get;}
	public  string  Toilet{ set; get;}
	public  string  Toilet2{ set; get;}
	public  string  Toilet3{ set; get;}
	public  string  Asleep{ set; get;}
	public  string  Bathing{ set; get;}
	public  string  Sleeping{ set; get;}
	public  string  Wake{ set; get;}
	/// <summary>
	/// The only array slot declared after the block of single strings. Each entry gives it one
	/// name, Run_Boss01, so index 0 is its only valid index.
	/// </summary>
	public  string[]  RunBoss{ set; get;}
	public  string  EatChilli{ set; get;}
	public  string  EatBad{ set; get;}
	public  string  ClickHeadFaint{ set; get;}
	public  string  ClickAnyPartGrasp{ set; get;}
	public  string  ClickAnyPartScratch{ set; get;}
	public  string  Shake{ set; get;}
	/// <summary>
	/// Bath1 to Bath3 follow the same start, continue and end suffix pattern as the touch triples,
	/// on the Bath01 base. Bathing holds the bare Bath01 name, so the two kinds of slot differ only
	/// by suffix.
	/// </summary>
	public  string  Bath1{ set; get;}
	public  string  Bath2{ set; get;}
	public  string  Bath3{ set; get;}
	/// <summary>
	/// The same three-part suffix pattern, built on the BathSoap01 base.
	/// </summary>
	public  string  BathSoap1{ set; get;}
	public  string  BathSoap2{ set; get;}
	public  string  BathSoap3{ set; get;}

	/// <summary>
	/// All entries in build order. The length is fixed at eleven, so a twelfth entry written at
	/// index 11 in the static constructor would throw unless this size grows with it. Index i holds
	/// the actor whose ID is 10001 + i; for example, datas[2] is actor 10003.
	/// </summary>
	public static ConfigActorAnimation[]	datas=new ConfigActorAnimation[11];
	/// <summary>
	/// Lookup by ActorID over the same objects stored in datas. Dictionary.Add in the static
	/// constructor throws ArgumentException on a repeated key, so every entry's ID must be
	/// distinct.
	/// </summary>
	public static Dictionary<int, ConfigActorAnimation>	map= new Dictionary<int, ConfigActorAnimation>();

	/// <summary>
	/// Returns the entry registered under key, or null when there is none. For example,
	/// GetByKey(10003) returns datas[2], while GetByKey(10012) or GetByKey(0) returns null, so
	/// callers must check the result before reading slots. The first call also runs the static
	/// constructor if it has not run yet.
	/// </summary>
	public static ConfigActorAnimation GetByKey(int key)
	{
		ConfigActorAnimation config;
		// TryGetValue avoids the KeyNotFoundException that the dictionary indexer would raise for
		// an unknown ID.
		if(map.TryGetValue(key, out config))
		{ return config;}
		// A missing ID falls through to null rather than to a default entry.
		return null;
	}

/// <summary>
/// Runs once, before the first use of any static member or the first instance. The field
/// initializers for datas and map run before this body, so both exist when it starts. If any
/// statement here throws, such as a duplicate key or an index past ten, the type fails to
/// initialize and every later use throws TypeInitializationException. Each block follows the same
/// order: create the entry, assign its ID, fill its slots, then register it.
/// </summary>
static ConfigActorAnimation()
{
//1
	datas[0]= new ConfigActorAnimation();
	// The ID is assigned through the DataLock setter. This must happen before map.Add, which reads
	// the ID back through the getter to use as the key.
	datas[0].ActorID=10001;
	// Each array is allocated at its final length before its elements are written. That length
	// sets the valid index range for callers.
	datas[0].Run=new string[1];
	 			datas[0].Run[0]="Run01";
			// Jump has four names, so the array is sized 4 and filled at indices 0 through 3.
			// Adding a fifth name means raising this size as well.
			datas[0].Jump=new string[4];
	 			datas[0].Jump[0]="Jump01";
	 			datas[0].Jump[1]="Jump02";
	 			datas[0].Jump[2]="Jump03";
	 			datas[0].Jump[3]="Jump04";
			datas[0].Death=new string[3];
	 			datas[0].Death[0]="Death01";
	 			datas[0].Death[1]="Death02";
	 			datas[0].Death[2]="Death03";
			datas[0].LeftJump=new string[1];
	 			datas[0].LeftJump[0]="LeftJump01";
			datas[0].RightJump=new string[1];
	 			datas[0].RightJump[0]="RightJump01";
			datas[0].Slide=new string[3];
	 			datas[0].Slide[0]="Slide01";
	 			datas[0].Slide[1]="Slide02";
	 			datas[0].Slide[2]="Slide03";
			datas[0].BumpObstacle=new string[1];
	 			datas[0].BumpObstacle[0]="BumpObstacle01";
			datas[0].Idle=new string[2];
	 			datas[0].Idle[0]="Idle01";
	 			datas[0].Idle[1]="Idle02";
			datas[0].Fly=new string[1];
	 			datas[0].Fly[0]="Fly01";
	// HomeIdle to HomeIdle3 reuse the Idle0N naming of the Idle array but are assigned as three
	// independent strings.
	datas[0].HomeIdle="Idle01";
	datas[0].HomeIdle2="Idle02";
	datas[0].HomeIdle3="Idle03";
	datas[0].HomeIdleSay1="Saying_15";
	datas[0].HomeIdleSay2="Saying_08";
	datas[0].HomeIdleSay3="Saying_52";
	datas[0].ClickHead="ClickHead01";
	datas[0].ClickBelly="ClickBelly01";
	datas[0].ClickFoot="ClickFoot01";
	datas[0].ClickTail="ClickTail01";
	datas[0].TouchHeadStart="TouchHead01_start";
	datas[0].TouchHeadContinue="TouchHead01_continue";
	datas[0].TouchHeadEnd="TouchHead01_end";
	datas[0].TouchBellyStart="TouchBelly01_start";
	datas[0].TouchBellyContinue="TouchBelly01_continue";
	datas[0].TouchBellyEnd="TouchBelly01_end";
	datas[0].NeedPee="Pee01";
	datas[0].NeedPee2="Pee02";
	datas[0].NeedPee3="Pee03";
	datas[0].Hungry="Hungry01";
	datas[0].Sleey="Sleepy01";
	datas[0].Unhappy="Idle04";
	datas[0].Unhappy2="Idle05";
	datas[0].UnhappySay1="Saying_46";
	datas[0].TurnLeft="TurnRight01";
	datas[0].TurnRight="TurnLeft01";
	datas[0].OpenMouth="OpenMouth01";
	datas[0].EatFood="Eat01";
	datas[0].Toilet="Toilet01";
	// Toilet2 and Toilet3 share the Toilet02 base with _01 and _02 suffixes, while Toilet uses
	// Toilet01.
	datas[0].Toilet2="Toilet02_01";
	datas[0].Toilet3="Toilet02_02";
	datas[0].Asleep="Asleepy01";
	datas[0].Bathing="Bath01";
	datas[0].Sleeping="Sleeping01";
	datas[0].Wake="Wake01";
	// RunBoss is allocated after the string slots but follows the same pattern of sizing the
	// array, then filling it.
	datas[0].RunBoss=new string[1];
	 			datas[0].RunBoss[0]="Run_Boss01";
	datas[0].EatChilli="Eat01_chilli";
	datas[0].EatBad="Eat01_bad";
	// ClickHeadFaint takes a name with two suffixes on the ClickHead01 base, unlike ClickHead,
	// which takes the plain base.
	datas[0].ClickHeadFaint="ClickHead01_faint_02";
	// Grasp and Scratch are bare names with no numbered suffix, unlike most other slots.
	datas[0].ClickAnyPartGrasp="Grasp";
	datas[0].ClickAnyPartScratch="Scratch";
	datas[0].Shake="Shake01";
	datas[0].Bath1="Bath01_start";
	datas[0].Bath2="Bath01_continue";
	datas[0].Bath3="Bath01_end";
	datas[0].BathSoap1="BathSoap01_start";
	datas[0].BathSoap2="BathSoap01_continue";
	datas[0].BathSoap3="BathSoap01_end";

	// Registers the same object that sits in datas[0], keyed by the ID read back through the
	// getter. It comes last in the block, so every slot is already set by the time the entry is
	// added.
	map.Add(datas[0].ActorID,datas[0]);
//2
	datas[1]= new ConfigActorAnimation();
	// Second entry, at index 1. Every slot below carries the same clip names as the first entry,
	// so only the ID tells the two entries apart.
	datas[1].ActorID=10002;
	datas[1].Run=new string[1];
	 			datas[1].Run[0]="Run01";
			datas[1].Jump=new string[4];
	 			datas[1].Jump[0]="Jump01";
	 			datas[1].Jump[1]="Jump02";
	 			datas[1].Jump[2]="Jump03";
	 			datas[1].Jump[3]="Jump04";
			datas[1].Death=new string[3];
	 			datas[1].Death[0]="Death01";
	 			datas[1].Death[1]="Death02";
	 			datas[1].Death[2]="Death03";
			datas[1].LeftJump=new string[1];
	 			datas[1].LeftJump[0]="LeftJump01";
			datas[1].RightJump=new string[1];
	 			datas[1].RightJump[0]="RightJump01";
			datas[1].Slide=new string[3];
	 			datas[1].Slide[0]="Slide01";
	 			datas[1].Slide[1]="Slide02";
	 			datas[1].Slide[2]="Slide03";
			datas[1].BumpObstacle=new string[1];
	 			datas[1].BumpObstacle[0]="BumpObstacle01";
			datas[1].Idle=new string[2];
	 			datas[1].Idle[0]="Idle01";
	 			datas[1].Idle[1]="Idle02";
			datas[1].Fly=new string[1];
	 			datas[1].Fly[0]="Fly01";
	datas[1].HomeIdle="Idle01";
	datas[1].HomeIdle2="Idle02";
	datas[1].HomeIdle3="Idle03";
	datas[1].HomeIdleSay1="Saying_15";
	datas[1].HomeIdleSay2="Saying_08";
	datas[1].HomeIdleSay3="Saying_52";
	datas[1].ClickHead="ClickHead01";
	datas[1].ClickBelly="ClickBelly01";
	datas[1].ClickFoot="ClickFoot01";
	datas[1].ClickTail="ClickTail01";
	datas[1].TouchHeadStart="TouchHead01_start";
	datas[1].TouchHeadContinue="TouchHead01_continue";
	datas[1].TouchHeadEnd="TouchHead01_end";
	datas[1].TouchBellyStart="TouchBelly01_start";
	datas[1].TouchBellyContinue="TouchBelly01_continue";
	datas[1].TouchBellyEnd="TouchBelly01_end";
	datas[1].NeedPee="Pee01";
	datas[1].NeedPee2="Pee02";
	datas[1].NeedPee3="Pee03";
	datas[1].Hungry="Hungry01";
	datas[1].Sleey="Sleepy01";
	datas[1].Unhappy="Idle04";
	datas[1].Unhappy2="Idle05";
	datas[1].UnhappySay1="Saying_46";
	datas[1].TurnLeft="TurnRight01";
	datas[1].TurnRight="TurnLeft01";
	datas[1].OpenMouth="OpenMouth01";
	datas[1].EatFood="Eat01";
	datas[1].Toilet="Toilet01";
	datas[1].Toilet2="Toilet02_01";
	datas[1].Toilet3="Toilet02_02";
	datas[1].Asleep="Asleepy01";
	datas[1].Bathing="Bath01";
	datas[1].Sleeping="Sleeping01";
	datas[1].Wake="Wake01";
	datas[1].RunBoss=new string[1];
	 			datas[1].RunBoss[0]="Run_Boss01";
	datas[1].EatChilli="Eat01_chilli";
	datas[1].EatBad="Eat01_bad";
	datas[1].ClickHeadFaint="ClickHead01_faint_02";
	datas[1].ClickAnyPartGrasp="Grasp";
	datas[1].ClickAnyPartScratch="Scratch";
	datas[1].Shake="Shake01";
	datas[1].Bath1="Bath01_start";
	datas[1].Bath2="Bath01_continue";
	datas[1].Bath3="Bath01_end";
	datas[1].BathSoap1="BathSoap01_start";
	datas[1].BathSoap2="BathSoap01_continue";
	datas[1].BathSoap3="BathSoap01_end";

	// The key is 10002. Reusing an earlier ID here would make Add throw and abort type
	// initialization.
	map.Add(datas[1].ActorID,datas[1]);
//3
	datas[2]= new ConfigActorAnimation();
	// Third entry, at index 2. It follows the rule that the ID equals the index plus 10001.
	datas[2].ActorID=10003;
	datas[2].Run=new string[1];
	 			datas[2].Run[0]="Run01";
			datas[2].Jump=new string[4];
	 			datas[2].Jump[0]="Jump01";
	 			datas[2].Jump[1]="Jump02";
	 			datas[2].Jump[2]="Jump03";
	 			datas[2].Jump[3]="Jump04";
			datas[2].Death=new string[3];
	 			datas[2].Death[0]="Death01";
	 			datas[2].Death[1]="Death02";
	 			datas[2].Death[2]="Death03";
			datas[2].LeftJump=new string[1];
	 			datas[2].LeftJump[0]="LeftJump01";
			datas[2].RightJump=new string[1];
	 			datas[2].RightJump[0]="RightJump01";
			datas[2].Slide=new string[3];
	 			datas[2].Slide[0]="Slide01";
	 			datas[2].Slide[1]="Slide02";
	 			datas[2].Slide[2]="Slide03";
			datas[2].BumpObstacle=new string[1];
	 			datas[2].BumpObstacle[0]="BumpObstacle01";
			datas[2].Idle=new string[2];
	 			datas[2].Idle[0]="Idle01";
	 			datas[2].Idle[1]="Idle02";
			datas[2].Fly=new string[1];
	 			datas[2].Fly[0]="Fly01";
	datas[2].HomeIdle="Idle01";
	datas[2].HomeIdle2="Idle02";
	datas[2].HomeIdle3="Idle03";
	datas[2].HomeIdleSay1="Saying_15";
	datas[2].HomeIdleSay2="Saying_08";
	datas[2].HomeIdleSay3="Saying_52";
	datas[2].ClickHead="ClickHead01";
	datas[2].ClickBelly="ClickBelly01";
	datas[2].ClickFoot="ClickFoot01";
	datas[2].ClickTail="ClickTail01";
	datas[2].TouchHeadStart="TouchHead01_start";
	datas[2].TouchHeadContinue="TouchHead01_continue";
	datas[2].TouchHeadEnd="TouchHead01_end";
	datas[2].TouchBellyStart="TouchBelly01_start";
	datas[2].TouchBellyContinue="TouchBelly01_continue";
	datas[2].TouchBellyEnd="TouchBelly01_end";
	datas[2].NeedPee="Pee01";
	datas[2].NeedPee2="Pee02";
	datas[2].NeedPee3="Pee03";
	datas[2].Hungry="Hungry01";
	datas[2].Sleey="Sleepy01";
	datas[2].Unhappy="Idle04";
	datas[2].Unhappy2="Idle05";
	datas[2].UnhappySay1="Saying_46";
	datas[2].TurnLeft="TurnRight01";
	datas[2].TurnRight="TurnLeft01";
	datas[2].OpenMouth="OpenMouth01";
	datas[2].EatFood="Eat01";
	datas[2].Toilet="Toilet01";
	datas[2].Toilet2="Toilet02_01";
	datas[2].Toilet3="Toilet02_02";
	datas[2].Asleep="Asleepy01";
	datas[2].Bathing="Bath01";
	datas[2].Sleeping="Sleeping01";
	datas[2].Wake="Wake01";
	datas[2].RunBoss=new string[1];
	 			datas[2].RunBoss[0]="Run_Boss01";
	datas[2].EatChilli="Eat01_chilli";
	datas[2].EatBad="Eat01_bad";
	datas[2].ClickHeadFaint="ClickHead01_faint_02";
	datas[2].ClickAnyPartGrasp="Grasp";
	datas[2].ClickAnyPartScratch="Scratch";
	datas[2].Shake="Shake01";
	datas[2].Bath1="Bath01_start";
	datas[2].Bath2="Bath01_continue";
	datas[2].Bath3="Bath01_end";
	datas[2].BathSoap1="BathSoap01_start";
	datas[2].BathSoap2="BathSoap01_continue";
	datas[2].BathSoap3="BathSoap01_end";

	// After this call map holds three keys, 10001 to 10003.
	map.Add(datas[2].ActorID,datas[2]);
//4
	datas[3]= new ConfigActorAnimation();
	// Fourth entry, ID 10004. Giving one actor different clips means changing only that actor's
	// block, because no slot values are shared through variables.
	datas[3].ActorID=10004;
	datas[3].Run=new string[1];
	 			datas[3].Run[0]="Run01";
			datas[3].Jump=new string[4];
	 			datas[3].Jump[0]="Jump01";
	 			datas[3].Jump[1]="Jump02";
	 			datas[3].Jump[2]="Jump03";
	 			datas[3].Jump[3]="Jump04";
			datas[3].Death=new string[3];
	 			datas[3].Death[0]="Death01";
	 			datas[3].Death[1]="Death02";
	 			datas[3].Death[2]="Death03";
			datas[3].LeftJump=new string[1];
	 			datas[3].LeftJump[0]="LeftJump01";
			datas[3].RightJump=new string[1];
	 			datas[3].RightJump[0]="RightJump01";
			datas[3].Slide=new string[3];
	 			datas[3].Slide[0]="Slide01";
	 			datas[3].Slide[1]="Slide02";
	 			datas[3].Slide[2]="Slide03";
			datas[3].BumpObstacle=new string[1];
	 			datas[3].BumpObstacle[0]="BumpObstacle01";
			datas[3].Idle=new string[2];
	 			datas[3].Idle[0]="Idle01";
	 			datas[3].Idle[1]="Idle02";
			datas[3].Fly=new string[1];
	 			datas[3].Fly[0]="Fly01";
	datas[3].HomeIdle="Idle01";
	datas[3].HomeIdle2="Idle02";
	datas[3].HomeIdle3="Idle03";
	datas[3].HomeIdleSay1="Saying_15";
	datas[3].HomeIdleSay2="Saying_08";
	datas[3].HomeIdleSay3="Saying_52";
	datas[3].ClickHead="ClickHead01";
	datas[3].ClickBelly="ClickBelly01";
	datas[3].ClickFoot="ClickFoot01";
	datas[3].ClickTail="ClickTail01";
	datas[3].TouchHeadStart="TouchHead01_start";
	datas[3].TouchHeadContinue="TouchHead01_continue";
	datas[3].TouchHeadEnd="TouchHead01_end";
	datas[3].TouchBellyStart="TouchBelly01_start";
	datas[3].TouchBellyContinue="TouchBelly01_continue";
	datas[3].TouchBellyEnd="TouchBelly01_end";
	datas[3].NeedPee="Pee01";
	datas[3].NeedPee2="Pee02";
	datas[3].NeedPee3="Pee03";
	datas[3].Hungry="Hungry01";
	datas[3].Sleey="Sleepy01";
	datas[3].Unhappy="Idle04";
	datas[3].Unhappy2="Idle05";
	datas[3].UnhappySay1="Saying_46";
	datas[3].TurnLeft="TurnRight01";
	datas[3].TurnRight="TurnLeft01";
	datas[3].OpenMouth="OpenMouth01";
	datas[3].EatFood="Eat01";
	datas[3].Toilet="Toilet01";
	datas[3].Toilet2="Toilet02_01";
	datas[3].Toilet3="Toilet02_02";
	datas[3].Asleep="Asleepy01";
	datas[3].Bathing="Bath01";
	datas[3].Sleeping="Sleeping01";
	datas[3].Wake="Wake01";
	datas[3].RunBoss=new string[1];
	 			datas[3].RunBoss[0]="Run_Boss01";
	datas[3].EatChilli="Eat01_chilli";
	datas[3].EatBad="Eat01_bad";
	datas[3].ClickHeadFaint="ClickHead01_faint_02";
	datas[3].ClickAnyPartGrasp="Grasp";
	datas[3].ClickAnyPartScratch="Scratch";
	datas[3].Shake="Shake01";
	datas[3].Bath1="Bath01_start";
	datas[3].Bath2="Bath01_continue";
	datas[3].Bath3="Bath01_end";
	datas[3].BathSoap1="BathSoap01_start";
	datas[3].BathSoap2="BathSoap01_continue";
	datas[3].BathSoap3="BathSoap01_end";

	// Registered under 10004, at index 3 of datas.
	map.Add(datas[3].ActorID,datas[3]);
//5
	datas[4]= new ConfigActorAnimation();
	// Fifth entry, ID 10005, at index 4.
	datas[4].ActorID=10005;
	datas[4].Run=new string[1];
	 			datas[4].Run[0]="Run01";
			datas[4].Jump=new string[4];
	 			datas[4].Jump[0]="Jump01";
	 			datas[4].Jump[1]="Jump02";
	 			datas[4].Jump[2]="Jump03";
	 			datas[4].Jump[3]="Jump04";
			datas[4].Death=new string[3];
	 			datas[4].Death[0]="Death01";
	 			datas[4].Death[1]="Death02";
	 			datas[4].Death[2]="Death03";
			datas[4].LeftJump=new string[1];
	 			datas[4].LeftJump[0]="LeftJump01";
			datas[4].RightJump=new string[1];
	 			datas[4].RightJump[0]="RightJump01";
			datas[4].Slide=new string[3];
	 			datas[4].Slide[0]="Slide01";
	 			datas[4].Slide[1]="Slide02";
	 			datas[4].Slide[2]="Slide03";
			datas[4].BumpObstacle=new string[1];
	 			datas[4].BumpObstacle[0]="BumpObstacle01";
			datas[4].Idle=new string[2];
	 			datas[4].Idle[0]="Idle01";
	 			datas[4].Idle[1]="Idle02";
			datas[4].Fly=new string[1];
	 			datas[4].Fly[0]="Fly01";
	datas[4].HomeIdle="Idle01";
	datas[4].HomeIdle2="Idle02";
	datas[4].HomeIdle3="Idle03";
	datas[4].HomeIdleSay1="Saying_15";
	datas[4].HomeIdleSay2="Saying_08";
	datas[4].HomeIdleSay3="Saying_52";
	datas[4].ClickHead="ClickHead01";
	datas[4].ClickBelly="ClickBelly01";
	datas[4].ClickFoot="ClickFoot01";
	datas[4].ClickTail="ClickTail01";
	datas[4].TouchHeadStart="TouchHead01_start";
	datas[4].TouchHeadContinue="TouchHead01_continue";
	datas[4].TouchHeadEnd="TouchHead01_end";
	datas[4].TouchBellyStart="TouchBelly01_start";
	datas[4].TouchBellyContinue="TouchBelly01_continue";
	datas[4].TouchBellyEnd="TouchBelly01_end";
	datas[4].NeedPee="Pee01";
	datas[4].NeedPee2="Pee02";
	datas[4].NeedPee3="Pee03";
	datas[4].Hungry="Hungry01";
	datas[4].Sleey="Sleepy01";
	datas[4].Unhappy="Idle04";
	datas[4].Unhappy2="Idle05";
	datas[4].UnhappySay1="Saying_46";
	datas[4].TurnLeft="TurnRight01";
	datas[4].TurnRight="TurnLeft01";
	datas[4].OpenMouth="OpenMouth01";
	datas[4].EatFood="Eat01";
	datas[4].Toilet="Toilet01";
	datas[4].Toilet2="Toilet02_01";
	datas[4].Toilet3="Toilet02_02";
	datas[4].Asleep="Asleepy01";
	datas[4].Bathing="Bath01";
	datas[4].Sleeping="Sleeping01";
	datas[4].Wake="Wake01";
	datas[4].RunBoss=new string[1];
	 			datas[4].RunBoss[0]="Run_Boss01";
	datas[4].EatChilli="Eat01_chilli";
	datas[4].EatBad="Eat01_bad";
	datas[4].ClickHeadFaint="ClickHead01_faint_02";
	datas[4].ClickAnyPartGrasp="Grasp";
	datas[4].ClickAnyPartScratch="Scratch";
	datas[4].Shake="Shake01";
	datas[4].Bath1="Bath01_start";
	datas[4].Bath2="Bath01_continue";
	datas[4].Bath3="Bath01_end";
	datas[4].BathSoap1="BathSoap01_start";
	datas[4].BathSoap2="BathSoap01_continue";
	datas[4].BathSoap3="BathSoap01_end";

	// The map now holds five entries. Its count keeps matching the number of filled datas slots
	// only while each block ends with this Add.
	map.Add(datas[4].ActorID,datas[4]);
//6
	datas[5]= new ConfigActorAnimation();
	// Sixth entry, ID 10006.
	datas[5].ActorID=10006;
	datas[5].Run=new string[1];
	 			datas[5].Run[0]="Run01";
			datas[5].Jump=new string[4];
	 			datas[5].Jump[0]="Jump01";
	 			datas[5].Jump[1]="Jump02";
	 			datas[5].Jump[2]="Jump03";
	 			datas[5].Jump[3]="Jump04";
			datas[5].Death=new string[3];
	 			datas[5].Death[0]="Death01";
	 			datas[5].Death[1]="Death02";
	 			datas[5].Death[2]="Death03";
			datas[5].LeftJump=new string[1];
	 			datas[5].LeftJump[0]="LeftJump01";
			datas[5].RightJump=new string[1];
	 			datas[5].RightJump[0]="RightJump01";
			datas[5].Slide=new string[3];
	 			datas[5].Slide[0]="Slide01";
	 			datas[5].Slide[1]="Slide02";
	 			datas[5].Slide[2]="Slide03";
			datas[5].BumpObstacle=new string[1];
	 			datas[5].BumpObstacle[0]="BumpObstacle01";
			datas[5].Idle=new string[2];
	 			datas[5].Idle[0]="Idle01";
	 			datas[5].Idle[1]="Idle02";
			datas[5].Fly=new string[1];
	 			datas[5].Fly[0]="Fly01";
	datas[5].HomeIdle="Idle01";
	datas[5].HomeIdle2="Idle02";
	datas[5].HomeIdle3="Idle03";
	datas[5].HomeIdleSay1="Saying_15";
	datas[5].HomeIdleSay2="Saying_08";
	datas[5].HomeIdleSay3="Saying_52";
	datas[5].ClickHead="ClickHead01";
	datas[5].ClickBelly="ClickBelly01";
	datas[5].ClickFoot="ClickFoot01";
	datas[5].ClickTail="ClickTail01";
	datas[5].TouchHeadStart="TouchHead01_start";
	datas[5].TouchHeadContinue="TouchHead01_continue";
	datas[5].TouchHeadEnd="TouchHead01_end";
	datas[5].TouchBellyStart="TouchBelly01_start";
	datas[5].TouchBellyContinue="TouchBelly01_continue";
	datas[5].TouchBellyEnd="TouchBelly01_end";
	datas[5].NeedPee="Pee01";
	datas[5].NeedPee2="Pee02";
	datas[5].NeedPee3="Pee03";
	datas[5].Hungry="Hungry01";
	datas[5].Sleey="Sleepy01";
	datas[5].Unhappy="Idle04";
	datas[5].Unhappy2="Idle05";
	datas[5].UnhappySay1="Saying_46";
	datas[5].TurnLeft="TurnRight01";
	datas[5].TurnRight="TurnLeft01";
	datas[5].OpenMouth="OpenMouth01";
	datas[5].EatFood="Eat01";
	datas[5].Toilet="Toilet01";
	datas[5].Toilet2="Toilet02_01";
	datas[5].Toilet3="Toilet02_02";
	datas[5].Asleep="Asleepy01";
	datas[5].Bathing="Bath01";
	datas[5].Sleeping="Sleeping01";
	datas[5].Wake="Wake01";
	datas[5].RunBoss=new string[1];
	 			datas[5].RunBoss[0]="Run_Boss01";
	datas[5].EatChilli="Eat01_chilli";
	datas[5].EatBad="Eat01_bad";
	datas[5].ClickHeadFaint="ClickHead01_faint_02";
	datas[5].ClickAnyPartGrasp="Grasp";
	datas[5].ClickAnyPartScratch="Scratch";
	datas[5].Shake="Shake01";
	datas[5].Bath1="Bath01_start";
	datas[5].Bath2="Bath01_continue";
	datas[5].Bath3="Bath01_end";
	datas[5].BathSoap1="BathSoap01_start";
	datas[5].BathSoap2="BathSoap01_continue";
	datas[5].BathSoap3="BathSoap01_end";

	map.Add(datas[5].ActorID,datas[5]);
//7
	datas[6]= new ConfigActorAnimation();
	// Seventh entry, ID 10007, at index 6.
	datas[6].ActorID=10007;
	datas[6].Run=new string[1];
	 			datas[6].Run[0]="Run01";
			datas[6].Jump=new string[4];
	 			datas[6].Jump[0]="Jump01";
	 			datas[6].Jump[1]="Jump02";
	 			datas[6].Jump[2]="Jump03";
	 			datas[6].Jump[3]="Jump04";
			datas[6].Death=new string[3];
	 			datas[6].Death[0]="Death01";
	 			datas[6].Death[1]="Death02";
	 			datas[6].Death[2]="Death03";
			datas[6].LeftJump=new string[1];
	 			datas[6].LeftJump[0]="LeftJump01";
			datas[6].RightJump=new string[1];
	 			datas[6].RightJump[0]="RightJump01";
			datas[6].Slide=new string[3];
	 			datas[6].Slide[0]="Slide01";
	 			datas[6].Slide[1]="Slide02";
	 			datas[6].Slide[2]="Slide03";
			datas[6].BumpObstacle=new string[1];
	 			datas[6].BumpObstacle[0]="BumpObstacle01";
			datas[6].Idle=new string[2];
	 			datas[6].Idle[0]="Idle01";
	 			datas[6].Idle[1]="Idle02";
			datas[6].Fly=new string[1];
	 			datas[6].Fly[0]="Fly01";
	datas[6].HomeIdle="Idle01";
	datas[6].HomeIdle2="Idle02";
	datas[6].HomeIdle3="Idle03";
	datas[6].HomeIdleSay1="Saying_15";
	datas[6].HomeIdleSay2="Saying_08";
	datas[6].HomeIdleSay3="Saying_52";
	datas[6].ClickHead="ClickHead01";
	datas[6].ClickBelly="ClickBelly01";
	datas[6].ClickFoot="ClickFoot01";
	datas[6].ClickTail="ClickTail01";
	datas[6].TouchHeadStart="TouchHead01_start";
	datas[6].TouchHeadContinue="TouchHead01_continue";
	datas[6].TouchHeadEnd="TouchHead01_end";
	datas[6].TouchBellyStart="TouchBelly01_start";
	datas[6].TouchBellyContinue="TouchBelly01_continue";
	datas[6].TouchBellyEnd="TouchBelly01_end";
	datas[6].NeedPee="Pee01";
	datas[6].NeedPee2="Pee02";
	datas[6].NeedPee3="Pee03";
	datas[6].Hungry="Hungry01";
	datas[6].Sleey="Sleepy01";
	datas[6].Unhappy="Idle04";
	datas[6].Unhappy2="Idle05";
	datas[6].UnhappySay1="Saying_46";
	datas[6].TurnLeft="TurnRight01";
	datas[6].TurnRight="TurnLeft01";
	datas[6].OpenMouth="OpenMouth01";
	datas[6].EatFood="Eat01";
	datas[6].Toilet="Toilet01";
	datas[6].Toilet2="Toilet02_01";
	datas[6].Toilet3="Toilet02_02";
	datas[6].Asleep="Asleepy01";
	datas[6].Bathing="Bath01";
	datas[6].Sleeping="Sleeping01";
	datas[6].Wake="Wake01";
	datas[6].RunBoss=new string[1];
	 			datas[6].RunBoss[0]="Run_Boss01";
	datas[6].EatChilli="Eat01_chilli";
	datas[6].EatBad="Eat01_bad";
	datas[6].ClickHeadFaint="ClickHead01_faint_02";
	datas[6].ClickAnyPartGrasp="Grasp";
	datas[6].ClickAnyPartScratch="Scratch";
	datas[6].Shake="Shake01";
	datas[6].Bath1="Bath01_start";
	datas[6].Bath2="Bath01_continue";
	datas[6].Bath3="Bath01_end";
	datas[6].BathSoap1="BathSoap01_start";
	datas[6].BathSoap2="BathSoap01_continue";
	datas[6].BathSoap3="BathSoap01_end";

	map.Add(datas[6].ActorID,datas[6]);
//8
	datas[7]= new ConfigActorAnimation();
	// Eighth entry, ID 10008.
	datas[7].ActorID=10008;
	datas[7].Run=new string[1];
	 			datas[7].Run[0]="Run01";
			datas[7].Jump=new string[4];
	 			datas[7].Jump[0]="Jump01";
	 			datas[7].Jump[1]="Jump02";
	 			datas[7].Jump[2]="Jump03";
	 			datas[7].Jump[3]="Jump04";
			datas[7].Death=new string[3];
	 			datas[7].Death[0]="Death01";
	 			datas[7].Death[1]="Death02";
	 			datas[7].Death[2]="Death03";
			datas[7].LeftJump=new string[1];
	 			datas[7].LeftJump[0]="LeftJump01";
			datas[7].RightJump=new string[1];
	 			datas[7].RightJump[0]="RightJump01";
			datas[7].Slide=new string[3];
	 			datas[7].Slide[0]="Slide01";
	 			datas[7].Slide[1]="Slide02";
	 			datas[7].Slide[2]="Slide03";
			datas[7].BumpObstacle=new string[1];
	 			datas[7].BumpObstacle[0]="BumpObstacle01";
			datas[7].Idle=new string[2];
	 			datas[7].Idle[0]="Idle01";
	 			datas[7].Idle[1]="Idle02";
			datas[7].Fly=new string[1];
	 			datas[7].Fly[0]="Fly01";
	datas[7].HomeIdle="Idle01";
	datas[7].HomeIdle2="Idle02";
	datas[7].HomeIdle3="Idle03";
	datas[7].HomeIdleSay1="Saying_15";
	datas[7].HomeIdleSay2="Saying_08";
	datas[7].HomeIdleSay3="Saying_52";
	datas[7].ClickHead="ClickHead01";
	datas[7].ClickBelly="ClickBelly01";
	datas[7].ClickFoot="ClickFoot01";
	datas[7].ClickTail="ClickTail01";
	datas[7].TouchHeadStart="TouchHead01_start";
	datas[7].TouchHeadContinue="TouchHead01_continue";
	datas[7].TouchHeadEnd="TouchHead01_end";
	datas[7].TouchBellyStart="TouchBelly01_start";
	datas[7].TouchBellyContinue="TouchBelly01_continue";
	datas[7].TouchBellyEnd="TouchBelly01_end";
	datas[7].NeedPee="Pee01";
	datas[7].NeedPee2="Pee02";
	datas[7].NeedPee3="Pee03";
	datas[7].Hungry="Hungry01";
	datas[7].Sleey="Sleepy01";
	datas[7].Unhappy="Idle04";
	datas[7].Unhappy2="Idle05";
	datas[7].UnhappySay1="Saying_46";
	datas[7].TurnLeft="TurnRight01";
	datas[7].TurnRight="TurnLeft01";
	datas[7].OpenMouth="OpenMouth01";
	datas[7].EatFood="Eat01";
	datas[7].Toilet="Toilet01";
	datas[7].Toilet2="Toilet02_01";
	datas[7].Toilet3="Toilet02_02";
	datas[7].Asleep="Asleepy01";
	datas[7].Bathing="Bath01";
	datas[7].Sleeping="Sleeping01";
	datas[7].Wake="Wake01";
	datas[7].RunBoss=new string[1];
	 			datas[7].RunBoss[0]="Run_Boss01";
	datas[7].EatChilli="Eat01_chilli";
	datas[7].EatBad="Eat01_bad";
	datas[7].ClickHeadFaint="ClickHead01_faint_02";
	datas[7].ClickAnyPartGrasp="Grasp";
	datas[7].ClickAnyPartScratch="Scratch";
	datas[7].Shake="Shake01";
	datas[7].Bath1="Bath01_start";
	datas[7].Bath2="Bath01_continue";
	datas[7].Bath3="Bath01_end";
	datas[7].BathSoap1="BathSoap01_start";
	datas[7].BathSoap2="BathSoap01_continue";
	datas[7].BathSoap3="BathSoap01_end";

	map.Add(datas[7].ActorID,datas[7]);
//9
	datas[8]= new ConfigActorAnimation();
	// Ninth entry, ID 10009, at index 8.
	datas[8].ActorID=10009;
	datas[8].Run=new string[1];
	 			datas[8].Run[0]="Run01";
			datas[8].Jump=new string[4];
	 			datas[8].Jump[0]="Jump01";
	 			datas[8].Jump[1]="Jump02";
	 			datas[8].Jump[2]="Jump03";
	 			datas[8].Jump[3]="Jump04";
			datas[8].Death=new string[3];
	 			datas[8].Death[0]="Death01";
	 			datas[8].Death[1]="Death02";
	 			datas[8].Death[2]="Death03";
			datas[8].LeftJump=new string[1];
	 			datas[8].LeftJump[0]="LeftJump01";
			datas[8].RightJump=new string[1];
	 			datas[8].RightJump[0]="RightJump01";
			datas[8].Slide=new string[3];
	 			datas[8].Slide[0]="Slide01";
	 			datas[8].Slide[1]="Slide02";
	 			datas[8].Slide[2]="Slide03";
			datas[8].BumpObstacle=new string[1];
	 			datas[8].BumpObstacle[0]="BumpObstacle01";
			datas[8].Idle=new string[2];
	 			datas[8].Idle[0]="Idle01";
	 			datas[8].Idle[1]="Idle02";
			datas[8].Fly=new string[1];
	 			datas[8].Fly[0]="Fly01";
	datas[8].HomeIdle="Idle01";
	datas[8].HomeIdle2="Idle02";
	datas[8].HomeIdle3="Idle03";
	datas[8].HomeIdleSay1="Saying_15";
	datas[8].HomeIdleSay2="Saying_08";
	datas[8].HomeIdleSay3="Saying_52";
	datas[8].ClickHead="ClickHead01";
	datas[8].ClickBelly="ClickBelly01";
	datas[8].ClickFoot="ClickFoot01";
	datas[8].ClickTail="ClickTail01";
	datas[8].TouchHeadStart="TouchHead01_start";
	datas[8].TouchHeadContinue="TouchHead01_continue";
	datas[8].TouchHeadEnd="TouchHead01_end";
	datas[8].TouchBellyStart="TouchBelly01_start";
	datas[8].TouchBellyContinue="TouchBelly01_continue";
	datas[8].TouchBellyEnd="TouchBelly01_end";
	datas[8].NeedPee="Pee01";
	datas[8].NeedPee2="Pee02";
	datas[8].NeedPee3="Pee03";
	datas[8].Hungry="Hungry01";
	datas[8].Sleey="Sleepy01";
	datas[8].Unhappy="Idle04";
	datas[8].Unhappy2="Idle05";
	datas[8].UnhappySay1="Saying_46";
	datas[8].TurnLeft="TurnRight01";
	datas[8].TurnRight="TurnLeft01";
	datas[8].OpenMouth="OpenMouth01";
	datas[8].EatFood="Eat01";
	datas[8].Toilet="Toilet01";
	datas[8].Toilet2="Toilet02_01";
	datas[8].Toilet3="Toilet02_02";
	datas[8].Asleep="Asleepy01";
	datas[8].Bathing="Bath01";
	datas[8].Sleeping="Sleeping01";
	datas[8].Wake="Wake01";
	datas[8].RunBoss=new string[1];
	 			datas[8].RunBoss[0]="Run_Boss01";
	datas[8].EatChilli="Eat01_chilli";
	datas[8].EatBad="Eat01_bad";
	datas[8].ClickHeadFaint="ClickHead01_faint_02";
	datas[8].ClickAnyPartGrasp="Grasp";
	datas[8].ClickAnyPartScratch="Scratch";
	datas[8].Shake="Shake01";
	datas[8].Bath1="Bath01_start";
	datas[8].Bath2="Bath01_continue";
	datas[8].Bath3="Bath01_end";
	datas[8].BathSoap1="BathSoap01_start";
	datas[8].BathSoap2="BathSoap01_continue";
	datas[8].BathSoap3="BathSoap01_end";

	map.Add(datas[8].ActorID,datas[8]);
//10
	datas[9]= new ConfigActorAnimation();
	// Tenth entry, ID 10010, at index 9.
	datas[9].ActorID=10010;
	datas[9].Run=new string[1];
	 			datas[9].Run[0]="Run01";
			datas[9].Jump=new string[4];
	 			datas[9].Jump[0]="Jump01";
	 			datas[9].Jump[1]="Jump02";
	 			datas[9].Jump[2]="Jump03";
	 			datas[9].Jump[3]="Jump04";
			datas[9].Death=new string[3];
	 			datas[9].Death[0]="Death01";
	 			datas[9].Death[1]="Death02";
	 			datas[9].Death[2]="Death03";
			datas[9].LeftJump=new string[1];
	 			datas[9].LeftJump[0]="LeftJump01";
			datas[9].RightJump=new string[1];
	 			datas[9].RightJump[0]="RightJump01";
			datas[9].Slide=new string[3];
	 			datas[9].Slide[0]="Slide01";
	 			datas[9].Slide[1]="Slide02";
	 			datas[9].Slide[2]="Slide03";
			datas[9].BumpObstacle=new string[1];
	 			datas[9].BumpObstacle[0]="BumpObstacle01";
			datas[9].Idle=new string[2];
	 			datas[9].Idle[0]="Idle01";
	 			datas[9].Idle[1]="Idle02";
			datas[9].Fly=new string[1];
	 			datas[9].Fly[0]="Fly01";
	datas[9].HomeIdle="Idle01";
	datas[9].HomeIdle2="Idle02";
	datas[9].HomeIdle3="Idle03";
	datas[9].HomeIdleSay1="Saying_15";
	datas[9].HomeIdleSay2="Saying_08";
	datas[9].HomeIdleSay3="Saying_52";
	datas[9].ClickHead="ClickHead01";
	datas[9].ClickBelly="ClickBelly01";
	datas[9].ClickFoot="ClickFoot01";
	datas[9].ClickTail="ClickTail01";
	datas[9].TouchHeadStart="TouchHead01_start";
	datas[9].TouchHeadContinue="TouchHead01_continue";
	datas[9].TouchHeadEnd="TouchHead01_end";
	datas[9].TouchBellyStart="TouchBelly01_start";
	datas[9].TouchBellyContinue="TouchBelly01_continue";
	datas[9].TouchBellyEnd="TouchBelly01_end";
	datas[9].NeedPee="Pee01";
	datas[9].NeedPee2="Pee02";
	datas[9].NeedPee3="Pee03";
	datas[9].Hungry="Hungry01";
	datas[9].Sleey="Sleepy01";
	datas[9].Unhappy="Idle04";
	datas[9].Unhappy2="Idle05";
	datas[9].UnhappySay1="Saying_46";
	datas[9].TurnLeft="TurnRight01";
	datas[9].TurnRight="TurnLeft01";
	datas[9].OpenMouth="OpenMouth01";
	datas[9].EatFood="Eat01";
	datas[9].Toilet="Toilet01";
	datas[9].Toilet2="Toilet02_01";
	datas[9].Toilet3="Toilet02_02";
	datas[9].Asleep="Asleepy01";
	datas[9].Bathing="Bath01";
	datas[9].Sleeping="Sleeping01";
	datas[9].Wake="Wake01";
	datas[9].RunBoss=new string[1];
	 			datas[9].RunBoss[0]="Run_Boss01";
	datas[9].EatChilli="Eat01_chilli";
	datas[9].EatBad="Eat01_bad";
	datas[9].ClickHeadFaint="ClickHead01_faint_02";
	datas[9].ClickAnyPartGrasp="Grasp";
	datas[9].ClickAnyPartScratch="Scratch";
	datas[9].Shake="Shake01";
	datas[9].Bath1="Bath01_start";
	datas[9].Bath2="Bath01_continue";
	datas[9].Bath3="Bath01_end";
	datas[9].BathSoap1="BathSoap01_start";
	datas[9].BathSoap2="BathSoap01_continue";
	datas[9].BathSoap3="BathSoap01_end";

	map.Add(datas[9].ActorID,datas[9]);
//11
	datas[10]= new ConfigActorAnimation();
	// Eleventh and last entry, at index 10, which is the highest index datas can hold at its
	// current size.
	datas[10].ActorID=10011;
	datas[10].Run=new string[1];
	 			datas[10].Run[0]="Run01";
			datas[10].Jump=new string[4];
	 			datas[10].Jump[0]="Jump01";
	 			datas[10].Jump[1]="Jump02";
	 			datas[10].Jump[2]="Jump03";
	 			datas[10].Jump[3]="Jump04";
			datas[10].Death=new string[3];
	 			datas[10].Death[0]="Death01";
	 			datas[10].Death[1]="Death02";
	 			datas[10].Death[2]="Death03";
			datas[10].LeftJump=new string[1];
	 			datas[10].LeftJump[0]="LeftJump01";
			datas[10].RightJump=new string[1];
	 			datas[10].RightJump[0]="RightJump01";
			datas[10].Slide=new string[3];
	 			datas[10].Slide[0]="Slide01";
	 			datas[10].Slide[1]="Slide02";
	 			datas[10].Slide[2]="Slide03";
			datas[10].BumpObstacle=new string[1];
	 			datas[10].BumpObstacle[0]="BumpObstacle01";
			datas[10].Idle=new string[2];
	 			datas[10].Idle[0]="Idle01";
	 			datas[10].Idle[1]="Idle02";
			datas[10].Fly=new string[1];
	 			datas[10].Fly[0]="Fly01";
	datas[10].HomeIdle="Idle01";
	datas[10].HomeIdle2="Idle02";
	datas[10].HomeIdle3="Idle03";
	datas[10].HomeIdleSay1="Saying_15";
	datas[10].HomeIdleSay2="Saying_08";
	datas[10].HomeIdleSay3="Saying_52";
	datas[10].ClickHead="ClickHead01";
	datas[10].ClickBelly="ClickBelly01";
	datas[10].ClickFoot="ClickFoot01";
	datas[10].ClickTail="ClickTail01";
	datas[10].TouchHeadStart="TouchHead01_start";
	datas[10].TouchHeadContinue="TouchHead01_continue";
	datas[10].TouchHeadEnd="TouchHead01_end";
	datas[10].TouchBellyStart="TouchBelly01_start";
	datas[10].TouchBellyContinue="TouchBelly01_continue";
	datas[10].TouchBellyEnd="TouchBelly01_end";
	datas[10].NeedPee="Pee01";
	datas[10].NeedPee2="Pee02";
	datas[10].NeedPee3="Pee03";
	datas[10].Hungry="Hungry01";
	datas[10].Sleey="Sleepy01";
	datas[10].Unhappy="Idle04";
	datas[10].Unhappy2="Idle05";
	datas[10].UnhappySay1="Saying_46";
	datas[10].TurnLeft="TurnRight01";
	datas[10].TurnRight="TurnLeft01";
	datas[10].OpenMouth="OpenMouth01";
	datas[10].EatFood="Eat01";
	datas[10].Toilet="Toilet01";
	datas[10].Toilet2="Toilet02_01";
	datas[10].Toilet3="Toilet02_02";
	datas[10].Asleep="Asleepy01";
	datas[10].Bathing="Bath01";
	datas[10].Sleeping="Sleeping01";
	datas[10].Wake="Wake01";
	datas[10].RunBoss=new string[1];
	 			datas[10].RunBoss[0]="Run_Boss01";
	datas[10].EatChilli="Eat01_chilli";
	datas[10].EatBad="Eat01_bad";
	datas[10].ClickHeadFaint="ClickHead01_faint_02";
	datas[10].ClickAnyPartGrasp="Grasp";
	datas[10].ClickAnyPartScratch="Scratch";
	datas[10].Shake="Shake01";
	datas[10].Bath1="Bath01_start";
	datas[10].Bath2="Bath01_continue";
	datas[10].Bath3="Bath01_end";
	datas[10].BathSoap1="BathSoap01_start";
	datas[10].BathSoap2="BathSoap01_continue";
	datas[10].BathSoap3="BathSoap01_end";

	// Last registration. Afterwards map holds eleven keys, 10001 through 10011, one for each array
	// slot, and GetByKey returns null for any other key.
	map.Add(datas[10].ActorID,datas[10]);
}
}
