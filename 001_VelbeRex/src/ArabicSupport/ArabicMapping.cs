/*
 * Holds one pair of integers, a from value and a to value.
 */
namespace ArabicSupport
{
    class ArabicMapping
    {
        public int from, to;
        public ArabicMapping(int from, int to)
        {
            this.from = from;
            this.to = to;
        }
    }
}
