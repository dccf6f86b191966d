/*
 * Provides the array slicing that get_items uses to drop bullet keys already matched.
 */
namespace BulletsParser_TraceLabComponent
{
    public static class Extensions
    {
        public static T[] Slice<T>(this T[] source, int start, int end)
        {
            // A negative end counts back from the length, so with 5 elements an end of -1 becomes
            // 4.
            if (end < 0)
            {
                end = source.Length + end;
            }
            int len = end - start;

            T[] res = new T[len];
            for (int i = 0; i < len; i++)
            {
                res[i] = source[i + start];
            }
            return res;
        }
    }

    
}
