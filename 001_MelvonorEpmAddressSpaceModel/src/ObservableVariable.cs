/*
 * Variable that pushes each accepted value change to its subscribed observers. Subscribe returns a
 * token whose disposal removes that observer. Notification happens only through OnValueChanged,
 * which the base class calls when a new value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    [DataContract(Name = "ObservableVariable")]
    public class ObservableVariable<T> : Variable<T>, IObservable<DataValue>
    {
        /// <summary>
        /// Created on first subscribe. It is not a data member, so subscriptions are not
        /// serialized.
        /// </summary>
        private IList<IObserver<DataValue>> m_observers;

        public ObservableVariable()
        {
        }

        public ObservableVariable(DataValue value)
            : base(value)
        {
        }

        public ObservableVariable(T value)
            : base(value)
        {
        }

        public ObservableVariable(T value, Status status, DateTime sourceTimestamp, DateTime serverTimestamp)
            : base(value, status, sourceTimestamp, serverTimestamp)
        {
        }

        protected override void OnValueChanged(DataValue oldValue, DataValue newValue)
        {
            // Replaces the base hook, so an accepted change only notifies; subclasses that
            // override must call this base to keep notifications.
            OnNext(newValue);
        }

        public IDisposable Subscribe(IObserver<DataValue> observer)
        {
            if (m_observers == null)
            {
                m_observers = new List<IObserver<DataValue>>();
            }

            // The same observer added twice is notified twice, and each token removes one
            // occurrence.
            m_observers.Add(observer);

            return Disposable.Create(() => m_observers.Remove(observer));
        }

        private void OnNext(DataValue value)
        {
            if (m_observers == null)
            {
                return;
            }

            // A copy is enumerated, so an observer may subscribe or unsubscribe during
            // notification; the change counts from the next value on.
            foreach (IObserver<DataValue> observer in new List<IObserver<DataValue>>(m_observers))
            {
                observer.OnNext(value);
            }
        }
    }
}
