/*
 * Declares a class with only an empty parameterless constructor, so it carries no state or
 * behaviour.
 */
namespace cysafen.lib
{
    class MyObj
    {

        public MyObj()
        {
            
        }
    }
}
