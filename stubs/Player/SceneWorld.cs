// The player's part of the scene for the field world, as the real scene and its art held them: the ground (a box on the
// Ground layer 10, above the sea at CharacterManager.m_WaterHeight) where the server puts the character, two field dungeon
// gates on it (layer 16, their rooms in their ObjectTag), the map-name texture of GameMapManager coloured by the areas of
// the WORLD_POINT table, and the model prefabs' bones, centre, collider and equipment part; the world map's guide
// button. Built by PlayerScene.Build.
using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;
using static PlayerScene;

public static class WorldScene
{
	// a box collider of _size with its centre at _at, on _layer
	static GameObject Box(GameObject _world, string _name, int _layer, Vector3 _at, Vector3 _size)
	{
		GameObject go = Child(_world, _name);
		go.layer = _layer;
		go.transform.position = _at;
		go.AddComponent<BoxCollider>().size = _size;
		return go;
	}

	static void Gate(GameObject _world, string _name, Vector3 _at, GameRoomMinorType _room)
	{
		DataTable.ObjectTag tag = Box(_world, _name, 16, _at, new Vector3(4f, 2f, 2f)).AddComponent<DataTable.ObjectTag>();
		tag.m_ObjectType = 1;
		tag.m_SubValue[0] = (int)_room;
	}

	public static void Build()
	{
		// the village island, its top a unit above the sea (y 176) under the server's entry point (100, 177, 100), the training
		// cave's gate north of it, the Kobalan mine's south of it
		GameObject world = new GameObject("World");
		Box(world, "Ground", 10, new Vector3(512f, 175.5f, 512f), new Vector3(1024f, 1f, 1024f));
		Gate(world, "CaveGate", new Vector3(100f, 177f, 106f), (GameRoomMinorType)400);
		Gate(world, "MineGate", new Vector3(100f, 177f, 80f), GameRoomMinorType.GameRoomMinorType_Dungeon_TheMineofKobalan);

		// the field's map-name texture: one pixel per 8 units of the 4096-unit field; each area of the field (WORLD_POINT rows of
		// Antark) in its colour over its rectangle (Position, SIze: on the minimap, at its half scale)
		Texture2D names = new Texture2D(512, 512);
		foreach (string row in File.ReadAllLines(Path.Combine(PlayerSettings.Root, "src/Data/CSV/WORLD_POINT.csv")))
		{
			string[] c = row.Split(';');
			if (c.Length < 17 || int.Parse(c[1]) != (int)GameRoomMinorType.GameRoomMinorType_Antark)
				continue;
			Color color = new Color(int.Parse(c[2]) / 255f, int.Parse(c[3]) / 255f, int.Parse(c[4]) / 255f);
			int x0 = int.Parse(c[13]) / 4, y0 = int.Parse(c[14]) / 4;
			for (int x = x0; x < x0 + int.Parse(c[15]) / 4; ++x)
			{
				for (int y = y0; y < y0 + int.Parse(c[16]) / 4; ++y)
					names.SetPixel(x, y, color);
			}
		}
		Get<GameMapManager>().m_MapNameTexture = names;

		// the models (Resources/Model): a BasicPart whose bones are the root's children (BasicPart.SetBones) and whose Center
		// (a unit up, where the camera looks) holds that name; the character controller, the collider a touch's ray meets,
		// standing on the root; a CharacterPart (the equipment) only on the race models MODEL_COSTUMIZE dresses, not on an
		// NPC's, a monster's, a mount's or the default one
		string[] races = File.ReadAllLines(Path.Combine(PlayerSettings.Root, "src/Data/CSV/MODEL_COSTUMIZE.csv")).Select(r => r.Split(';')[0]).ToArray();
		string[] raceModels = File.ReadAllLines(Path.Combine(PlayerSettings.Root, "src/Data/CSV/MODEL_RESOURCE_NAME.csv")).Select(r => r.Split(';'))
			.Where(c => races.Contains(c[0])).Select(c => "Model/" + c[1]).ToArray();
		Engine.Prefab = (_path, _go) =>
		{
			if (!_path.StartsWith("Model/"))
				return;
			BasicPart part = _go.AddComponent<BasicPart>();
			part.m_Center = Child(_go, "Center").transform;
			part.m_Center.localPosition = new Vector3(0f, 1f, 0f);
			Engine.FillPlaceholders(part);
			part.m_Bones.Add(Child(_go, "Bip01").transform);
			_go.AddComponent<CharacterController>().center = new Vector3(0f, 1f, 0f);
			if (!raceModels.Contains(_path))
				Engine.Lacks(_go, typeof(CharacterPart));
		};

		// the world map's guide button (its label under it): the option flips, then the map shows it
		GamePopupWayPoint wayPoint = Get<GamePopupWayPoint>();
		GameObject guide = Child(wayPoint, "GuideButton");
		Holds(wayPoint, guide, "m_GuideLineOnOffLabel");
		Bind(guide, Get<OptionManager>(), "QuestGuideLineOnOff");
		Bind(guide, wayPoint, "GuideLineOnOff");
	}
}
