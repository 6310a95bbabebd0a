/*
 * Declares an internal delegate type that takes no arguments and returns nothing.
 */
namespace KGP5000HARTDTM.Ui
{
    internal delegate void InvokeDelegate();
}
