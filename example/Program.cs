// Does Unity's part for AdsManager: loads the scene, then, as a scene's buttons call a script, reads
// one call a line from standard input, "Member arg…": a public method of AdsManager.Instance, or a
// public static field of AdsManager to set.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

new GameObject("AdsManager").AddComponent<AdsManager>();
new GameObject("game_Manager").AddComponent<game_Manager>();

for (string line; (line = Console.ReadLine()) != null;)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	FieldInfo field = typeof(AdsManager).GetField(words[0], BindingFlags.Public | BindingFlags.Static);
	MethodInfo method = typeof(AdsManager).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
		.FirstOrDefault(m => m.Name == words[0] && m.GetParameters().Length == words.Length - 1);
	try
	{
		if (field != null && words.Length == 2)
			field.SetValue(null, Parse(words[1], field.FieldType));
		else if (method != null)
			method.Invoke(AdsManager.Instance, BindingFlags.DoNotWrapExceptions, null,
				method.GetParameters().Select((p, i) => Parse(words[i + 1], p.ParameterType)).ToArray(), null);
		else
			Console.WriteLine("cannot call " + line + ": AdsManager has no such public method or static field");
	}
	catch (Exception e)
	{
		Console.WriteLine(line + " failed: " + e.Message);
	}
}

static object Parse(string word, Type type)
{
	return type.IsEnum ? Enum.Parse(type, word) : Convert.ChangeType(word, type);
}
