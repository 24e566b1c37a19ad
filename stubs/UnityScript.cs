// Stand-in for UnityScript.Lang.UnityRuntimeServices, UnityScript's runtime (not served by NuGet here):
// reads a field or a property by name, by reflection.
namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static object GetProperty (object target, string name)
		{
			System.Reflection.FieldInfo field = target.GetType().GetField(name);
			return field != null ? field.GetValue(target) : target.GetType().GetProperty(name).GetValue(target);
		}
	}
}
