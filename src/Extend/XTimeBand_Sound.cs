/*
 * Declares an empty sound class with no state and a constructor that does nothing.
 */
namespace Pair_ELNERO.Extend
{
    public class XTimeBand_Sound
    {
        // Constructor
        public XTimeBand_Sound() 
        {
        }
    }
}
