/*
 * A disposable plugin host that exposes a PluginDirectory string.
 */
using System;

namespace Velrimex.Plugin
{
    public interface IPluginHost
        : IDisposable
    {
        string PluginDirectory
        {
            get;
        }
    }
}
