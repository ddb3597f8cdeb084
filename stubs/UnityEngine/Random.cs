// Stand-in for Unity's Random.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// A whole number from min up to max, max excluded; Range(0, 0) gives 0.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
