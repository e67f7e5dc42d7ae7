using System;

namespace Connect.Client.ClientContract.Helpers
{
    /// <summary>
    /// Invokes the given action when this object is disposed.
    /// </summary>
    public class ActionOnDisposeClass : IDisposable
    {
        private Action m_disposeAction;

        /// <param name="disposeAction">The action that will be invoked when Dispose() is called</param>
        public ActionOnDisposeClass(Action disposeAction)
        {
            m_disposeAction = disposeAction;
        }

        /// <summary>
        /// Invokes the dispose action.
        /// </summary>
        public void Dispose()
        {
            // A null action makes Dispose do nothing. Each call runs the action again, so
            // disposing twice runs it twice.
            if (m_disposeAction != null)
            {
                m_disposeAction.Invoke();
            }
        }
    }
}
