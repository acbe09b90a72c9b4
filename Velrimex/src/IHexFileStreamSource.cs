/*
 * A hex stream source that additionally exposes a Path string.
 */
namespace Velrimex
{
    public interface IHexFileStreamSource
        : IHexStreamSource
    {
        string Path
        {
            get;
        }
    }
}
