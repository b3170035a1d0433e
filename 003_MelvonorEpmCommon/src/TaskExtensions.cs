using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace Melvonor.Epm.Common
{
    /// <summary>TPL extensions.</summary>
    public static class TaskExtensions
    {
        /// <summary>Launch the right exception.</summary>
        public static void PropagateOne(this Exception ex)
        {
            if (ex == null)
            {
                throw new ArgumentNullException("ex");
            }

            // Only one level is unwrapped. For an AggregateException, InnerException is the first
            // of its InnerExceptions, so any others are dropped.
            if (ex.InnerException != null)
            {
                throw ex.InnerException;
            }

            throw ex;
        }

        /// <summary>Wait for a task and launch the right exception.</summary>
        public static void WaitAndPropagate(this Task task)
        {
            try
            {
                task.Wait();
            }
            catch (AggregateException aggrex)
            {
                // PropagateOne always throws, so this method returns normally only when the task
                // succeeded.
                aggrex.PropagateOne();
            }
        }

        /// <summary>Wait for a task's result and launch the right exception.
        /// If an exception thrown, the default value is returned.</summary>
        public static TType ResultAndPropagate<TType>(this Task<TType> task)
        {
            // This default is never returned. Result either assigns a value or throws, and
            // PropagateOne always rethrows.
            var returnValue = default(TType);
            
            try
            {
                returnValue = task.Result;
            }
            catch (AggregateException aggrex)
            {
                aggrex.PropagateOne();
            }

            return returnValue;
        }

        /// <summary>Just a cancellable way of executing an action.</summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static Task<T> ExecuteWithCancellationAsync<T>(Func<T> function, CancellationToken token)
        {
            var sourceWithCancellation = new TaskCompletionSource<T>();

            // Cancellation completes the returned task as canceled but does not stop the work; a
            // later TrySetResult or TrySetException is then ignored. A token that is already
            // canceled cancels the task at once.
            CancellationTokenRegistration registration = token.Register(() => sourceWithCancellation.TrySetCanceled());
            // The registration is dropped once the task ends, so a long-lived token does not keep it.
            sourceWithCancellation.Task.ContinueWith(task => registration.Dispose());

            Task.Factory.StartNew(() =>
            {
                try
                {
                    var result = function();
                    sourceWithCancellation.TrySetResult(result);
                }
                catch (Exception ex)
                {
                    sourceWithCancellation.TrySetException(ex);
                }
            });

            return sourceWithCancellation.Task;
        }

        /// <summary>Just a cancellable way of executing an action.</summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static Task ExecuteWithCancellationAsync(Action action, CancellationToken token)
        {
            var sourceWithCancellation = new TaskCompletionSource<bool>();

            CancellationTokenRegistration registration = token.Register(() => sourceWithCancellation.TrySetCanceled());
            // The registration is dropped once the task ends, so a long-lived token does not keep it.
            sourceWithCancellation.Task.ContinueWith(task => registration.Dispose());

            Task.Factory.StartNew(() =>
            {
                try
                {
                    action();
                    sourceWithCancellation.TrySetResult(true);
                }
                catch (Exception ex)
                {
                    sourceWithCancellation.TrySetException(ex);
                }
            });

            return sourceWithCancellation.Task;
        }
    }

}
