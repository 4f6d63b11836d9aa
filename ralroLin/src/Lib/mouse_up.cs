/*
 * Declares mouse_up, a delegate type that takes no arguments and returns nothing.
 */
namespace Lib
{
    public delegate void mouse_up();
}
