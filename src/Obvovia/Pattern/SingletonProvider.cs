/*
 * Shares one T for each type argument, made by T's parameterless constructor.
 */
namespace Obvovia.Pattern
{
    public static class SingletonProvider<T> where T: new()
    {
        private static readonly T _instance = new T();

        public static T Instance
        {
            get { return _instance; }
        }
    }
}
