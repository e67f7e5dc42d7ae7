/// <summary>
/// Provides one shared static object instance and holds no other state.
/// </summary>
internal class LockObjHolder
{
    public LockObjHolder()
    {
    }

    public static object Instance = new object();
}
