/*
 * Wraps an Action as an IDisposable; each Dispose call runs it again, and a null action makes
 * Dispose do nothing.
 */
using System;

namespace Melvonor.Epm.AddressSpaceModel
{
    public sealed class Disposable : IDisposable
    {
        private Action m_action = null;

        private Disposable(Action action)
        {
            m_action = action;
        }      

        public static IDisposable Create(Action action)
        {
            return new Disposable(action);
        }        

        public void Dispose()
        {
            if (m_action is null)
            {
                return;
            }

            m_action();
        }
    }
}
