using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a fresh run of the game: the objects of the last one are destroyed, every static
// field is cleared, and the scene is loaded as the example loads it. What the ads print is kept.
public abstract class Scene : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	protected readonly AdsManager ads;

	protected Scene()
	{
		for (UnityEngine.Object o; (o = UnityEngine.Object.FindObjectOfType<UnityEngine.Object>()) != null;)
			UnityEngine.Object.Destroy(o);
		foreach (Type type in typeof(AdsManager).Assembly.GetTypes())
			if (!type.ContainsGenericParameters)
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!field.IsInitOnly && !field.IsLiteral)
						field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		Console.SetOut(output);
		new GameObject("AdsManager").AddComponent<AdsManager>();
		new GameObject("game_Manager").AddComponent<game_Manager>();
		ads = AdsManager.Instance;
	}

	// What was printed since the last call.
	protected string Printed()
	{
		string printed = output.ToString();
		output.GetStringBuilder().Clear();
		return printed;
	}

	protected static int Count(string printed, string text)
	{
		return printed.Split(text).Length - 1;
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}
}
