// Stand-in for MiniJSON: Json.Deserialize/Serialize (objects as Dictionary<string,object>, arrays as List<object>, whole numbers as long, others as double).
namespace MiniJSON
{
	public static class Json
	{
		// Gives null when the text is not JSON.
		public static object Deserialize(string json) { return BestHTTP.JSON.Json.Decode(json, true); }

		public static string Serialize(object obj) { return BestHTTP.JSON.Json.Encode(obj); }
	}
}
