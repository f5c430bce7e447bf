/*
 * Base of the plain (non-MonoBehaviour) singletons: Instance creates the one object of T on first
 * use through its parameterless constructor and keeps it for the rest of the run.
 */
public class SingleTon<T> where T : class, new()
{
    private static T s_instance;

    public static T Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new T();
            }
            return s_instance;
        }
    }
}
