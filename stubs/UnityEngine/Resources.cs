//-- A plain stand-in for the Unity engine, not Unity: loads prefabs saved in Unity's text format from Resources/ beside the program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using YamlDotNet.RepresentationModel;

namespace UnityEngine
{
	public static class Resources
	{
		//-- The prefab's object tree, outside the scene; null when there is no such prefab.
		public static Object Load (string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
			if (!File.Exists(file))
				return null;

			YamlStream yaml = new YamlStream();
			using (StreamReader reader = File.OpenText(file))
				yaml.Load(reader);

			//-- Each document is one object, which the others name by its anchor as {fileID: anchor}.
			Dictionary<string, YamlNode> objects = new Dictionary<string, YamlNode>();
			foreach (YamlDocument document in yaml.Documents)
				objects[document.RootNode.Anchor.Value] = document.RootNode;

			Dictionary<string, Transform> transforms = new Dictionary<string, Transform>();
			foreach (YamlNode node in objects.Values)
			{
				if (!((YamlMappingNode)node).Children.ContainsKey("GameObject"))
					continue;
				YamlNode body = node["GameObject"];
				string transformId = Id(body["m_Component"][0]["component"]);
				YamlMappingNode layout = (YamlMappingNode)objects[transformId]["RectTransform"];
				GameObject gameObject = new GameObject(body["m_Name"].ToString(), typeof(RectTransform));
				if (layout.Children.ContainsKey("m_SizeDelta"))
					((RectTransform)gameObject.transform).sizeDelta = new Vector2(Number(layout["m_SizeDelta"]["x"]), Number(layout["m_SizeDelta"]["y"]));
				transforms[transformId] = gameObject.transform;
			}

			GameObject root = null;
			foreach (KeyValuePair<string, Transform> pair in transforms)
			{
				YamlNode layout = objects[pair.Key]["RectTransform"];
				foreach (YamlNode child in (YamlSequenceNode)layout["m_Children"])
					transforms[Id(child)].SetParent(pair.Value, false);
				if (Id(layout["m_Father"]) == "0")
					root = pair.Value.gameObject;
			}
			root.Remove(false);
			return root;
		}

		private static string Id (YamlNode reference)
		{
			return reference["fileID"].ToString();
		}

		private static float Number (YamlNode scalar)
		{
			return float.Parse(scalar.ToString(), CultureInfo.InvariantCulture);
		}
	}
}
