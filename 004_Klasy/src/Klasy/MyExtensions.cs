/*
 * Searches a tree level by level: it tests the current level and, if nothing matches, collects all
 * children into the next level and recurses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;


namespace Klasy
{
    public static class MyExtensions
    {
        /// <summary>
        /// Znajduje pierwszy pasujący element 
        /// </summary>
        /// <param name="zrodlo">element wyjściowy</param>
        /// <param name="dzieciSelector">funkcja pobierająca dzieci elementu</param>
        /// <param name="warunek">sprawdzany warunek</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FirstOrDefaultFromMany<T>(this IEnumerable<T> zrodlo, Func<T, IEnumerable<T>> dzieciSelector, Predicate<T> warunek)
        {
            // A null or empty level ends the search with default.
            if(zrodlo == null || !zrodlo.Any())
                return default(T);

            var poZrodle = zrodlo.FirstOrDefault(t => warunek(t));
            // A match equal to default(T), such as 0 or null, counts as not found.
            if(!object.Equals(poZrodle, default(T)))
                return poZrodle;

            // Roots A and B with children [C] and [D] give the next level C, D.
            var zalezne = zrodlo.SelectMany(dzieciSelector);
            return FirstOrDefaultFromMany(zalezne, dzieciSelector, warunek);
        }
    }
}
