// Stand-in for the Parse SDK, the game's backend (not rebuilt): rows are kept in memory, put there
// by whoever plays the backend (a test, the example) by saving an object with a given id.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Parse
{
	public class ParseObject
	{
		internal static readonly Dictionary<string, ParseObject> rows = new Dictionary<string, ParseObject>();
		readonly Dictionary<string, object> fields = new Dictionary<string, object>();
		readonly string className;
		string objectId;

		ParseObject(string className) { this.className = className; }

		public static ParseObject CreateWithoutData(string className, string objectId) { return new ParseObject(className) { objectId = objectId }; }
		public static ParseQuery<ParseObject> GetQuery(string className) { return new ParseQuery<ParseObject>(className); }

		public object this[string key] { get { return fields[key]; } set { fields[key] = value; } }
		public T Get<T>(string key) { return (T)Convert.ChangeType(fields[key], typeof(T)); }

		public Task SaveAsync()
		{
			rows[className + "/" + objectId] = this;
			return Task.CompletedTask;
		}
	}

	public class ParseQuery<T> where T : ParseObject
	{
		readonly string className;
		internal ParseQuery(string className) { this.className = className; }

		/// <summary>Completes with the stored row, or faults when there is none.</summary>
		public Task<T> GetAsync(string objectId)
		{
			ParseObject row;
			if (ParseObject.rows.TryGetValue(className + "/" + objectId, out row)) return Task.FromResult((T)row);
			return Task.FromException<T>(new InvalidOperationException("No " + className + " object " + objectId));
		}
	}
}
