/*
 * Exposes hex data as a list of records and a list of address segments.
 */
using System.Collections.Generic;

namespace Velrimex
{
    public interface IHexStreamSource
    {
        List<HexRecord> Records { get; }

        List<HexAddressSegment> AddressSegments { get; }
    }
}
