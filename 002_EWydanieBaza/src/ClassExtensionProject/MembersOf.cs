using System;
using System.Linq.Expressions;

namespace ClassExtensionProject
{
    /// <summary>
    /// Nazwy członków typu T brane z wyrażeń, np. MembersOf&lt;Produkt&gt;.GetName(x => x.Rok) daje "Rok".
    /// </summary>
    public static class MembersOf<T>
    {
        public static string GetName<TResult>(Expression<Func<T, TResult>> wyrazenie)
        {
            var cialo = wyrazenie.Body;
            // Wartości typów prostych przychodzą opakowane w konwersję, np. do object.
            if (cialo is UnaryExpression)
                cialo = ((UnaryExpression)cialo).Operand;
            return ((MemberExpression)cialo).Member.Name;
        }
    }
}
