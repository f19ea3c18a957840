// The stand-in for the game's servers: prints every received RMI and sends any RMI by name with JSON arguments.
// The protocol halves (LoginC2L.Stub, SyncC2S.Stub, LoginL2C.Proxy, SyncS2C.Proxy) are internal to the game, so they are reached by reflection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using Nettention.Proud;
using SyncClient;

public static class StandInRmi
{
	public static JsonSerializerOptions s_Json = MakeJsonOptions();

	static JsonSerializerOptions MakeJsonOptions()
	{
		JsonSerializerOptions options = new JsonSerializerOptions();
		options.IncludeFields = true;
		options.ReadCommentHandling = JsonCommentHandling.Skip;
		options.AllowTrailingCommas = true;
		options.ReferenceHandler = ReferenceHandler.IgnoreCycles;
		options.Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping;
		options.Converters.Add(new JIntConverter());
		return options;
	}

	// JInt as its real number (12.5), not as its masked fields.
	class JIntConverter : JsonConverter<JInt>
	{
		public override JInt Read(ref Utf8JsonReader _reader, Type _type, JsonSerializerOptions _options)
		{
			return new JInt((long)Math.Round(_reader.GetDecimal() * JInt.SCALE), true);
		}

		public override void Write(Utf8JsonWriter _writer, JInt _value, JsonSerializerOptions _options)
		{
			_writer.WriteNumberValue((decimal)_value.GetRealValue() / JInt.SCALE);
		}
	}

	// A protocol class of the game by its full name (LoginC2L.Stub, SyncS2C.Proxy ...).
	public static object Create(string _typeName)
	{
		Type type = typeof(JInt).Assembly.GetType(_typeName, true);
		return Activator.CreateInstance(type, true);
	}

	// Sets every RMI delegate of a stub to: print the message, then run its handler if there is one.
	public static void BindStub(object _stub, string _server, Dictionary<string, Action<HostID, object[]>> _handlers)
	{
		foreach (FieldInfo field in _stub.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (!typeof(Delegate).IsAssignableFrom(field.FieldType))
				continue;
			ParameterInfo[] ps = field.FieldType.GetMethod("Invoke").GetParameters();
			if (ps.Length < 2 || ps[0].ParameterType != typeof(HostID))
				continue;

			string name = field.Name;
			Func<object[], bool> body = (object[] _args) =>
			{
				object[] rmiArgs = _args.Skip(2).ToArray();
				Console.WriteLine(_server + " < " + name + " " + ToJson(rmiArgs));
				Action<HostID, object[]> handler;
				if (_handlers != null && _handlers.TryGetValue(name, out handler))
				{
					handler((HostID)_args[0], rmiArgs);
				}
				return true;
			};
			field.SetValue(_stub, MakeDelegate(field.FieldType, body));
		}
	}

	static Delegate MakeDelegate(Type _delegateType, Func<object[], bool> _body)
	{
		ParameterExpression[] ps = _delegateType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
		Expression args = Expression.NewArrayInit(typeof(object), ps.Select(p => (Expression)Expression.Convert(p, typeof(object))));
		return Expression.Lambda(_delegateType, Expression.Invoke(Expression.Constant(_body), args), ps).Compile();
	}

	public static string ToJson(object _value)
	{
		try
		{
			return JsonSerializer.Serialize(_value, s_Json);
		}
		catch (Exception e)
		{
			return "(" + e.Message + ")";
		}
	}

	// The sender method NAME(HostID[] remotes, RmiContext rmiContext, ...) of a proxy, if it has one.
	public static MethodInfo FindSender(object _proxy, string _name)
	{
		foreach (MethodInfo method in _proxy.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
		{
			ParameterInfo[] ps = method.GetParameters();
			if (method.Name == _name && ps.Length >= 2 && ps[0].ParameterType == typeof(HostID[]))
				return method;
		}
		return null;
	}

	// Sends NAME to the remotes with the arguments given as a JSON array.
	public static void Send(object _proxy, MethodInfo _method, HostID[] _remotes, string _jsonArgs)
	{
		ParameterInfo[] ps = _method.GetParameters();
		JsonElement[] given = string.IsNullOrWhiteSpace(_jsonArgs) ? new JsonElement[0] : JsonSerializer.Deserialize<JsonElement[]>(_jsonArgs);
		if (given.Length != ps.Length - 2)
		{
			throw new ArgumentException(_method.Name + " takes " + (ps.Length - 2) + " arguments: " + string.Join(", ", ps.Skip(2).Select(p => p.ParameterType.Name + " " + p.Name)));
		}
		object[] args = new object[ps.Length];
		args[0] = _remotes;
		args[1] = RmiContext.ReliableSend;
		for (int i = 2; i < ps.Length; ++i)
		{
			args[i] = given[i - 2].Deserialize(ps[i].ParameterType, s_Json);
		}
		_method.Invoke(_proxy, args);
	}

	// Sends NAME with arguments already made.
	public static void Send(object _proxy, string _name, HostID _remote, params object[] _args)
	{
		object[] args = new object[_args.Length + 2];
		args[0] = new HostID[] { _remote };
		args[1] = RmiContext.ReliableSend;
		Array.Copy(_args, 0, args, 2, _args.Length);
		FindSender(_proxy, _name).Invoke(_proxy, args);
		Console.WriteLine("  > " + _name + " " + ToJson(_args));
	}
}
