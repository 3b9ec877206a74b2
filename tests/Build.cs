using System.Reflection;
using UnityEngine;

// Building a scene's objects the way the tests' levels need them.
public static class Build
{
	public static GameObject Obj(string name, string tag = "Untagged", float x = 0, float y = 0)
	{
		return LepStage.Make(name, tag, x, y);
	}

	public static Collider2D Col(GameObject go)
	{
		return go.AddComponent<BoxCollider2D>();
	}

	public static GameObject Prefab(string tag)
	{
		GameObject p = Host.Prefab(tag);
		p.tag = tag;
		return p;
	}

	/// <summary>
	/// Counts only objects active in the scene.
	/// </summary>
	public static int Count(string tag)
	{
		return GameObject.FindGameObjectsWithTag(tag).Length;
	}

	public static void Enter(Collider2D a, Collider2D b)
	{
		Host.Trigger("OnTriggerEnter2D", a, b);
	}

	// The script on a new object, every GUI control, binding and object field that is not set given
	// an object of its own, as the scene's inspector does.
	public static T Script<T>(string name, string tag = "Untagged") where T : MonoBehaviour
	{
		T script = Obj(name, tag).AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// Fields that the script's own initialisers set are left as they are.
			if (f.GetValue(script) != null) continue;
			// Each control or binding gets a new object named after the field, holding that
			// component.
			if (typeof(dfControl).IsAssignableFrom(f.FieldType) || f.FieldType == typeof(dfEventBinding))
				f.SetValue(script, Obj(f.Name).AddComponent(f.FieldType));
			else if (f.FieldType == typeof(GameObject))
				f.SetValue(script, Obj(f.Name));
		}
		return script;
	}

	// The analytics and ad services' persistent objects, as the host puts them in the scene.
	public static AnalyticsReceiver Analytics()
	{
		AnalyticsReceiver r = Obj("FlurryPersistantObject").AddComponent<AnalyticsReceiver>();
		// Kept across level loads, like the services' own objects.
		Object.DontDestroyOnLoad(r);
		return r;
	}

	public static AdReceiver Ads()
	{
		AdReceiver r = Obj("ChartboostPersistentObject").AddComponent<AdReceiver>();
		Object.DontDestroyOnLoad(r);
		return r;
	}
}
