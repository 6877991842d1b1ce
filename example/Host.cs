// Does the part that Unity plays for the game: starts it with level main, builds each level that the
// scripts name as the plainest hierarchy of blank objects that they look up, and taps what the user
// types, one object path from its root a line (for example icon/lan1/ao or hien/khung/phai).
using System;
using System.Linq;
using System.Threading;
using UnityEngine;

public static class Host
{
	public static void Start()
	{
		Engine.buildLevel = Host.Build;
		Application.LoadLevel("main");
	}

	private static void Build(string level)
	{
		if (level == "main")
		{
			Host.Tappable<click_nextmain>("play");
			Host.Tappable<replay>("replay", Host.Make("butt"));
			Host.Make("nhacnen");
		}
		if (level == "main1")
		{
			Host.Make("aaaa").gameObject.AddComponent<AudioSource>();
			Host.Make("bbbb").gameObject.AddComponent<AudioSource>();
			Host.Make("lungtung", Host.Make("sao"));
			Transform phukien = Host.Make("phukien", Host.Make("char_mocsau"));
			Transform icon = Host.Make("icon");
			Host.Tappable<click_traiphai>("phai");
			Host.Tappable<click_traiphai>("trai");
			Transform hien = Host.Make("hien");
			Transform khung = Host.Make("khung", hien);
			// The close button sits in khung: click_icon2 hides hien's other children.
			Host.Tappable<click_thoat>("thoat", khung);
			Host.Tappable<click_traiphai2>("phai", hien);
			Host.Tappable<click_traiphai2>("trai", hien);
			string[] categories = { "ao", "quan", "mu" };
			for (int page = 1; page <= 3; page++)
			{
				// One category a page: ao with 4 variants, quan with 3, mu with 2.
				string category = categories[page - 1];
				Transform lan = Host.Make("lan" + page, icon);
				lan.gameObject.SetActive(page == 1);
				Host.Tappable<click_icon2>(category, lan).hien = hien.gameObject;
				Host.Make(category, hien);
				Transform worn = Host.Make(category, phukien);
				worn.gameObject.SetActive(false);
				Transform variants = Host.Make(category, khung);
				for (int i = 1; i <= 5 - page; i++)
				{
					Host.Make(category + "_" + i, worn).gameObject.SetActive(false);
					// Each item's hien is the worn group, which it shows with only the same-named item.
					click_thay2 item = Host.Tappable<click_thay2>(category + "_" + i, variants);
					item.hien = worn.gameObject;
					item.gameObject.SetActive(i == 1);
				}
			}
			hien.gameObject.SetActive(false);
			Host.Tappable<click_nextmain>("next");
		}
		if (level == "main2")
		{
			Host.Make("aaaa").gameObject.AddComponent<AudioSource>();
			Host.Make("char_mocsau1");
			Transform sao = Host.Make("sao");
			Host.Make("sao1", sao);
			Host.Make("sao2", sao);
			Transform hien = Host.Make("hien");
			Host.Make("khung", hien);
			Transform click = Host.Make("click");
			foreach (string name in new[] { "qua1", "qua2" })
			{
				Host.Tappable<click_icon>(name, click).hien = hien.gameObject;
				Host.Make(name, hien);
			}
			hien.gameObject.SetActive(false);
			Host.Tappable<click_nextmain>("next2");
		}
		// main3 holds only the objects kept from the levels before it.
	}

	private static Transform Make(string name, Transform parent = null)
	{
		Transform transform = new GameObject(name).transform;
		transform.parent = parent;
		return transform;
	}

	private static T Tappable<T>(string name, Transform parent = null) where T : MonoBehaviour, new()
	{
		GameObject gameObject = Host.Make(name, parent).gameObject;
		gameObject.AddComponent<Collider2D>();
		return gameObject.AddComponent<T>();
	}

	// The object at a path of names from its root, active or not; null when there is none.
	public static GameObject Resolve(string path)
	{
		string[] names = path.Split('/');
		Transform transform = Engine.roots.FirstOrDefault(t => t.name == names[0]);
		foreach (string name in names.Skip(1))
		{
			transform = transform?.FindChild(name);
		}
		return transform?.gameObject;
	}

	// Taps the object at the path, then settles.
	public static bool Tap(string path)
	{
		GameObject target = Host.Resolve(path);
		bool tapped = target != null && Engine.Tap(target);
		Host.Settle();
		return tapped;
	}

	// Runs frames until no coroutine waits.
	public static void Settle()
	{
		while (Engine.Update())
		{
			Thread.Sleep(10);
		}
	}

	private static void Main()
	{
		Host.Start();
		Host.Print();
		for (string line; (line = Console.ReadLine()?.Trim()) != null; )
		{
			if (Host.Tap(line))
			{
				Host.Print();
			}
			else
			{
				Console.WriteLine("nothing tappable at '" + line + "': nothing changed");
			}
		}
	}

	// The loaded level and its active objects, a root a line, marking a sound that plays, a position
	// that was set and a collider that is off.
	private static void Print()
	{
		Console.WriteLine("level " + Application.loadedLevelName);
		foreach (Transform root in Engine.roots.Where(t => t.gameObject.activeSelf))
		{
			Console.WriteLine("  " + Host.Describe(root));
		}
	}

	private static string Describe(Transform transform)
	{
		Vector3 p = transform.position;
		string text = transform.name;
		text += transform.audio?.isPlaying == true ? " (playing)" : "";
		text += transform.gameObject.collider2D?.enabled == false ? " (off)" : "";
		text += p.Equals(default(Vector3)) ? "" : " at (" + p.x + ", " + p.y + ", " + p.z + ")";
		string[] children = transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(Host.Describe).ToArray();
		return children.Length == 0 ? text : text + " [" + string.Join(", ", children) + "]";
	}
}
