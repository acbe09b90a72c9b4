/*
 * A hex stream reader that additionally exposes a Path string.
 */
using System.IO;

namespace Velrimex
{
    public interface IHexFileStreamReader
        : IHexStreamReader
    {
        string Path
        {
            get;
        }
    }
}
