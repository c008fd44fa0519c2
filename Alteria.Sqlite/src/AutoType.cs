/*
 * Bit flags: IdAndVersion equals 3, so it tests true for both Id and Version.
 */
using System;

namespace Alteria.Sqlite
{
    public enum AutoType
    {
        None = 0,
        Id = 1,
        Version = 2,
        IdAndVersion = Id | Version
    }
}
