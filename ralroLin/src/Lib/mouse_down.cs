/*
 * Declares mouse_down, a delegate type that takes no arguments and returns nothing.
 */
namespace Lib
{
    public delegate void mouse_down();
}
