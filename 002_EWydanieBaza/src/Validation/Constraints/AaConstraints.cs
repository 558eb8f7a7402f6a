/*
 * Exposes a fixed maximum name length of 250 as a constant.
 */
namespace EWydanieBaza.Validation.Constraints
{
    public static class AaConstraints
    {
        public static int NazwaMaxLength
        {
            get { return 250; }
        }
    }
}
