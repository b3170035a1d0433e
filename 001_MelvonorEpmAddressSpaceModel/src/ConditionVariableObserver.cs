/*
 * Subscribes to any number of observable variables and runs one callback whenever any of them
 * publishes a value. It ignores the value, errors and completion. Dispose ends every subscription
 * it made.
 */
using System;
using System.Collections.Generic;

namespace Melvonor.Epm.AddressSpaceModel
{
    internal sealed class ConditionVariableObserver : IObserver<DataValue>, IDisposable
    {
        private Action m_callback;
        private IList<IDisposable> m_disposables;

        internal ConditionVariableObserver(Action callback)
        {
            m_callback = callback;
            m_disposables = new List<IDisposable>();
        }

        public void Add<TVariable>(ObservableVariable<TVariable> variable)
        {
            // Keeps each subscription token so Dispose can detach from every variable added.
            m_disposables.Add(variable.Subscribe(this));
        }

        public void OnNext(DataValue value)
        {
            if (m_callback != null)
            {
                // The published value is not passed on; the callback must read the variables
                // itself.
                m_callback();
            }
        }

        public void OnError(Exception error)
        {
            // Do nothing.
        }

        public void OnCompleted()
        {
            // Do nothing.
        }

        public void Dispose()
        {
            if (m_disposables != null)
            {
                foreach (IDisposable disposable in m_disposables)
                {
                    disposable.Dispose();
                }

                // Clearing makes a second Dispose do nothing further.
                m_disposables.Clear();
            }
        }
    }
}
