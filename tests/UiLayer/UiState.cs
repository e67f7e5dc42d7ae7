using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Tests.Plugins;
using CoreApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests.UiLayer
{
    /// <summary>
    /// Sets host system variables for a test and puts the old values back when disposed; opens a
    /// drawing whose command queue the test reads.
    /// </summary>
    sealed class UiState : IDisposable
    {
        private readonly Dictionary<string, object> m_saved = new Dictionary<string, object>();

        public UiState(bool withDrawing = false)
        {
            if (withDrawing)
            {
                Document = HostState.OpenDrawing();
                HostState.TakeQueued();
            }
        }

        public Document Document { get; }

        public UiState Set(string name, object value)
        {
            if (!m_saved.ContainsKey(name))
                m_saved[name] = CoreApplication.GetSystemVariable(name);
            CoreApplication.SetSystemVariable(name, value);
            return this;
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, object> variable in m_saved)
                CoreApplication.SetSystemVariable(variable.Key, variable.Value);
            HostState.TakeQueued();
            Document?.CloseAndDiscard();
        }
    }
}
