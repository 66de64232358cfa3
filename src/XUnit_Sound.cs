/*
 * Empty sound class: no fields, and its constructor does nothing.
 */
namespace Pair_ELNERO
{
    public class XUnit_Sound
    {
        // Constructor
        public XUnit_Sound() 
        {
        }
    }
}
