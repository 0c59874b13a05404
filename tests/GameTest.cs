using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh at MenuNew, as the example does, and reads what it prints.
public abstract class GameTest : IDisposable
{
	// The game keeps its state in statics: each test starts from their first values.
	static readonly List<(FieldInfo, object)> initialStatics = new List<(FieldInfo, object)>();
	static GameTest()
	{
		foreach (Type type in typeof(Setting).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!type.IsGenericTypeDefinition && !field.IsLiteral && !field.IsInitOnly) initialStatics.Add((field, field.GetValue(null)));
	}

	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest(int deviceWidth = 480)
	{
		Engine.Reset();
		Engine.DeviceWidth = deviceWidth;
		foreach ((FieldInfo field, object value) in initialStatics) field.SetValue(null, value is ICloneable c ? c.Clone() : value);
		Console.SetOut(output);
		Scenes.Start();
	}

	// Runs the example's commands and returns what the game printed meanwhile.
	protected string Do(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (string command in commands) Commands.Do(command);
		return output.ToString().Substring(start);
	}

	protected string Output { get { return output.ToString(); } }

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	public void Dispose() { Console.SetOut(console); }
}
