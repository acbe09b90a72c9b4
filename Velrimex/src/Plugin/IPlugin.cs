/*
 * Describes a plugin through four read-only strings: location, name, version and description.
 */
using System;

namespace Velrimex.Plugin
{
    public interface IPlugin
    {
        /// <summary>
        /// このメソッドは相対パス（一般的には DLL ファイルの場所）を返却する必要があります
        /// </summary>
        string Location { get; }

        string Name { get; }

        string Version { get; }

        string Description { get; }
    }
}
