/*
 * Contract exposing an entity's addition time and a nullable modification time.
 */
using System;

namespace EWydanieBaza.Interfaces
{
    public interface IModifyTimeRegistrable
    {
        DateTime DataDodania { get; set; }
        DateTime? DataModyfikacji { get; set; }
    }
}
