/*
 * The host's part of the scenes: what a Unity scene and the prefabs in a Resources folder would
 * hold, built in code. "Main" holds one object per manager, every public field wired to the
 * manager of its type or to a blank placeholder named Class.field (or Class.field[i]); "Camera"
 * holds a target and a camera with the Camera components. The start and the tests both load
 * the scenes from here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	// In this order, so that RankingManager has signed in before DataManager posts the saved best.
	static readonly Type[] Managers = {
		typeof(SoundManager), typeof(UIManager), typeof(RankingManager), typeof(FBManager), typeof(AdsManager),
		typeof(AdmobManager), typeof(LocalManager), typeof(BackgroundManager), typeof(BackAnim), typeof(AutoManager),
		typeof(MissionManager), typeof(SkillManager), typeof(TrainManager), typeof(StoneManager), typeof(MonsterManager),
		typeof(PetManager), typeof(LeagueManager), typeof(DataManager) };

	// The sizes at which the scripts index their arrays.
	static readonly Dictionary<string, int> Sizes = new Dictionary<string, int> {
		["LocalManager.gameTxt"] = 87, ["LocalManager.otherTxt"] = 75, ["LocalManager.etcTxt"] = 18,
		["UIManager.contentsPanel"] = 6, ["UIManager.contentsButton"] = 6, ["UIManager.tutorialPanels"] = 5,
		["DataManager.trainSkillLvTxt"] = 9, ["DataManager.stoneImgs"] = 10, ["DataManager.petLvTxt"] = 2,
		["StoneManager.pickPerTouchTxt"] = 10, ["StoneManager.upgradeCoinTxt"] = 10, ["StoneManager.stoneLvTxt"] = 10,
		["StoneManager.stoneBtns"] = 10, ["TrainManager.trainPerTouchTxt"] = 2, ["TrainManager.trainPerSecondTxt"] = 7,
		["TrainManager.upgradeCoinTxt"] = 9, ["TrainManager.nextAddTrainTxt"] = 9, ["TrainManager.trainSkillInfoTxt"] = 2,
		["TrainManager.trainBtns"] = 9, ["TrainManager.boyAnims"] = 3, ["TrainManager.boyCharacter"] = 3,
		["SkillManager.skillBtns"] = 6, ["MissionManager.rewardTxt"] = 5, ["MissionManager.missionInfoTxt"] = 5,
		["MissionManager.missionBtns"] = 5, ["PetManager.upgradeTxt"] = 2, ["PetManager.addNextTxt"] = 2,
		["PetManager.rewardTxt"] = 2, ["SoundManager.mainBack"] = 3, ["SoundManager.leagueBack"] = 2,
		["LeagueManager.medalSprites"] = 5 };

	// Object placeholders shown from the start; the other panels and images wait for the scripts.
	static readonly HashSet<string> Shown = new HashSet<string> { "BackgroundManager.daySunBack", "BackgroundManager.sun" };

	public static void Register()
	{
		Engine.RegisterScene("Main", BuildMain);
		Engine.RegisterScene("Camera", BuildCamera);
	}

	static GameObject MainCamera(Vector3 position)
	{
		GameObject cam = new GameObject("Main Camera", typeof(Camera), typeof(AudioSource));
		cam.tag = "MainCamera";
		cam.transform.position = position;
		return cam;
	}

	static void BuildMain()
	{
		MainCamera(new Vector3(0, 0, -10));
		Dictionary<Type, MonoBehaviour> managers = Managers.ToDictionary(t => t, t => (MonoBehaviour)new GameObject(t.Name).AddComponent(t));
		foreach (MonoBehaviour mb in managers.Values) Wire(mb, managers);

		GameObject stone = new GameObject("Stone", typeof(Collider2D));
		stone.AddComponent<StoneControlManager>().lgMgr = (LeagueManager)managers[typeof(LeagueManager)];

		// The pets' bodies turn the pets round at a PETCOL zone.
		PetManager pets = (PetManager)managers[typeof(PetManager)];
		pets.chickenBody.SetParent(pets.petChicken.transform);
		pets.duckBody.SetParent(pets.petDuck.transform);
		pets.chickenBody.gameObject.AddComponent<CheckPetCol>();
		pets.duckBody.gameObject.AddComponent<CheckPetCol>();

		string[] zones = { "DISAPPEAR_ZONE", "STONE_DEAD", "STONE_CIRCLE", "PETCOL" };
		for (int i = 0; i < zones.Length; i++)
		{
			GameObject zone = new GameObject(zones[i], typeof(Collider), typeof(Collider2D));
			zone.tag = zones[i];
			zone.transform.position = new Vector3(100 + 10 * i, 100, 0);
		}

		foreach (string popup in new[] { "TrainAnimText", "AutoTrainAnimText", "LevelUpText", "StoneAnimText", "GoldStoneAnimText", "StoneUpText" })
			Resource(popup, null, typeof(RectTransform), typeof(Text));
		for (int i = 1; i <= 13; i++)
			Resource("Monster" + i, "MONSTER", typeof(SpriteRenderer), typeof(Collider), typeof(ColManager));
		for (int i = 1; i <= 3; i++)
			Resource("GoldMonster" + i, "GOLD_MONSTER", typeof(SpriteRenderer), typeof(Animator), typeof(Collider), typeof(GoldColManager));
		Resource("ExclamMark", null, typeof(SpriteRenderer));
		Resource("CoinEffect", null, typeof(TextMesh));
		foreach (string blank in new[] { "RippleEffect1", "RippleEffect2", "RippleEffect3", "BombEffect", "BonusEffect", "GoldEffect" })
			Resource(blank, null);
	}

	static void Resource(string name, string tag, params Type[] components)
	{
		GameObject prefab = new GameObject(name, components);
		if (tag != null) prefab.tag = tag;
		Engine.AddResource(name, prefab);
	}

	// Sets every public field that the scene would: managers by type, the rest to placeholders.
	static void Wire(MonoBehaviour mb, Dictionary<Type, MonoBehaviour> managers)
	{
		foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			if (f.FieldType.IsValueType || f.IsDefined(typeof(HideInInspector))) continue;
			string name = mb.GetType().Name + "." + f.Name;
			if (!f.FieldType.IsArray)
			{
				f.SetValue(mb, Placeholder(f.FieldType, name, managers));
				continue;
			}
			Type element = f.FieldType.GetElementType();
			Array array = Array.CreateInstance(element, Sizes[name]);
			for (int i = 0; i < array.Length; i++) array.SetValue(Placeholder(element, name + "[" + i + "]", managers), i);
			f.SetValue(mb, array);
		}
	}

	static object Placeholder(Type type, string name, Dictionary<Type, MonoBehaviour> managers)
	{
		if (typeof(MonoBehaviour).IsAssignableFrom(type)) return managers[type];
		if (type == typeof(GameObject))
		{
			GameObject go = new GameObject(name);
			go.SetActive(Shown.Contains(name));
			return go;
		}
		if (!typeof(Component).IsAssignableFrom(type))
		{
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
			asset.name = name;
			return asset;
		}
		GameObject holder = type.Namespace == "UnityEngine.UI" ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
		if (type == typeof(Button)) holder.AddComponent<Image>();
		return type == typeof(Transform) ? holder.transform : holder.AddComponent(type);
	}

	static void BuildCamera()
	{
		GameObject target = new GameObject("Target", typeof(TargetDriver));
		GameObject cam = MainCamera(new Vector3(0, 5, -10));
		cam.AddComponent<SmoothFollow>().target = target.transform;

		GameObject effect = new GameObject("Effect", typeof(ParticleAnimator), typeof(ParticleRenderer));
		Engine.Detach(effect);
		SpeedEffect speed = cam.AddComponent<SpeedEffect>();
		speed.effect = effect;
		speed.speedSFX = new AudioClip { name = "SpeedEffect.speedSFX" };
		speed.effectColor = new[] { new Color(1, 1, 1, 0.5f), new Color(1, 1, 1, 0.25f), new Color(1, 1, 1, 0) };
	}
}
