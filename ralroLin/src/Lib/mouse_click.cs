/*
 * Declares mouse_click, a delegate type that takes no arguments and returns nothing.
 */
namespace Lib
{
    public delegate void mouse_click();
}
