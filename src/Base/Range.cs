/*
 * Holds two integer bounds, Min and Max; nothing checks that Min is below Max.
 */
namespace Assets.Scripts.Models.Base
{
    public class Range
    {
        public Range(int min, int max)
        {
            Min = min;
            Max = max;
        }

        public int Min { get; set; }
        public int Max { get; set; }
    }
}
