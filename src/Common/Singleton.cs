namespace Common
{
    /// <summary>
    /// One shared instance of T, made on its first use.
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        public static T singleton
        {
            get
            {
                if (s_singleton == null)
                    s_singleton = new T();
                return s_singleton;
            }
        }

        private static T s_singleton;
    }
}
