/*
 * Pairs a property name with a value to check against that property's constraints.
 */
namespace EWydanieBaza.Validation
{
    public class ValidationParameter
    {
        public string PropertyName { get; set; }
        public object PropertyValue { get; set; }
    }
}
