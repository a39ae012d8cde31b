/*
 * Extension methods that turn Hashtable or string dictionaries into JSON text and parse JSON text
 * back, all through MiniJSON.
 */
namespace GarvaRel
{
	using System.Collections;
	using System.Collections.Generic;

	public static class MiniJsonExtensions
	{
		public static string toJson( this Hashtable obj )
		{
			return MiniJSON.jsonEncode(obj);
		}

		public static string toJson( this Dictionary<string, string> obj )
		{
			return MiniJSON.jsonEncode(obj);
		}

		public static ArrayList arrayListFromJson( this string json )
		{
			// The as cast gives null when the decoded value is not an ArrayList, such as a JSON
			// object.
			return MiniJSON.jsonDecode(json) as ArrayList;
		}

		public static Hashtable hashtableFromJson( this string json )
		{
			return MiniJSON.jsonDecode(json) as Hashtable;
		}
	}
}
