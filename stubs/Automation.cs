// Stand-in for the host application's platform framework: the STA invoker that marshals script calls
// onto the host's STA thread, and the automation flag that marks a call as coming from a script.
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace torneTec.Common.Automation
{
    /// <summary>
    /// Runs calls on the host's STA thread: one thread of its own, shared by all invokers.
    /// </summary>
    public class STAInvoker
    {
        public delegate TResult STACallWrapper<TResult>();
        public delegate TResult STACallWrapper<TResult, TArg>(TArg arg);
        public delegate void STACallWrapperVoid();
        public delegate void STACallWrapperVoid<TArg>(TArg arg);

        private static readonly BlockingCollection<Action> s_queue = new BlockingCollection<Action>();
        private static readonly Thread s_thread = StartThread();

        private static Thread StartThread()
        {
            var thread = new Thread(() =>
            {
                foreach (Action action in s_queue.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.Name = "STA";
            thread.Start();
            return thread;
        }

        /// <summary>
        /// Gets a value indicating whether the caller is on another thread than the STA thread.
        /// </summary>
        public bool InvokeRequired
        {
            get { return Thread.CurrentThread != s_thread; }
        }

        public TResult Call<TResult>(STACallWrapper<TResult> call)
        {
            TResult result = default(TResult);
            Run(() => result = call());
            return result;
        }

        public TResult Call<TResult, TArg>(STACallWrapper<TResult, TArg> call, TArg arg)
        {
            TResult result = default(TResult);
            Run(() => result = call(arg));
            return result;
        }

        public void Call(STACallWrapperVoid call)
        {
            Run(() => call());
        }

        public void Call<TArg>(STACallWrapperVoid<TArg> call, TArg arg)
        {
            Run(() => call(arg));
        }

        /// <summary>
        /// Runs the action on the STA thread, waits for it and rethrows its exception here.
        /// </summary>
        private static void Run(Action action)
        {
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                s_queue.Add(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception ex)
                    {
                        error = ExceptionDispatchInfo.Capture(ex);
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }

            error?.Throw();
        }
    }

    /// <summary>
    /// Marks the calls on its thread as automation calls until it is disposed.
    /// </summary>
    public sealed class AutomationFlag : IDisposable
    {
        [ThreadStatic]
        private static bool s_isSet;

        private readonly bool m_previous;

        public AutomationFlag(bool isSet)
        {
            m_previous = s_isSet;
            s_isSet = isSet;
        }

        /// <summary>
        /// Gets a value indicating whether a flag is set on the current thread.
        /// </summary>
        internal static bool IsSet
        {
            get { return s_isSet; }
        }

        public void Dispose()
        {
            s_isSet = m_previous;
        }
    }
}
