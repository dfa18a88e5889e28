/*
 * Names the two directions of a speed change: speeding up or slowing down.
 */
namespace FENRAVO.Common.Hooks.Enums
{
    public enum AccelerationType
    {
        Accelerate,
        Deccelerate
    }
}
