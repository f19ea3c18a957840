// Stand-in for NGUI's EventDelegate: a target MonoBehaviour and a method name, called by reflection with its parameters.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class EventDelegate
{
	public class Parameter
	{
		public UnityEngine.Object obj;
		public Type expectedType = typeof(void);

		public object value { get { return obj; } }
	}

	private MonoBehaviour m_Target;
	private string m_MethodName;
	private MethodInfo m_Method;
	private Parameter[] m_Parameters;

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		m_Target = target;
		m_MethodName = methodName;
		m_Method = (object)target == null ? null : FindMethod(target.GetType(), methodName);
		m_Parameters = new Parameter[m_Method == null ? 0 : m_Method.GetParameters().Length];
	}

	public Parameter[] parameters { get { return m_Parameters; } }

	// 대상의 메서드를 이름으로 호출
	public bool Execute()
	{
		if (m_Method == null || m_Target == null)
			return false;
		ParameterInfo[] infos = m_Method.GetParameters();
		object[] args = new object[infos.Length];
		for (int i = 0; i < infos.Length; i++)
		{
			object v = m_Parameters[i] != null ? m_Parameters[i].value : null;
			if (v == null && infos[i].ParameterType.IsValueType)
				v = Activator.CreateInstance(infos[i].ParameterType);
			args[i] = v;
		}
		m_Method.Invoke(m_Target, BindingFlags.DoNotWrapExceptions, null, args, null);
		return true;
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null)
			return;
		// a handler may change the list
		foreach (EventDelegate del in list.ToArray())
		{
			if (del != null)
				del.Execute();
		}
	}

	// an equal delegate (same target and method) is added once
	public static void Add(List<EventDelegate> list, EventDelegate ev)
	{
		if (list == null || ev == null)
			return;
		foreach (EventDelegate del in list)
		{
			if (del != null && (object)del.m_Target == (object)ev.m_Target && del.m_MethodName == ev.m_MethodName)
				return;
		}
		list.Add(ev);
	}

	// a method by name on the type or its bases, public or not (first found)
	internal static MethodInfo FindMethod(Type type, string name)
	{
		for (Type t = type; t != null; t = t.BaseType)
		{
			foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (m.Name == name && !m.IsGenericMethodDefinition)
					return m;
			}
		}
		return null;
	}
}
