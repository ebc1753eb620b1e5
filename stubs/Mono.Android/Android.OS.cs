// Stands in for Android.OS (Bundle, Build, Looper, IBinder) of Mono.Android.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
	}

	public enum BuildVersionCodes
	{
		Lollipop = 21,
		M = 23,
		N = 24,
		O = 26,
		P = 28,
		Q = 29,
		R = 30,
		S = 31,
		Tiramisu = 33,
	}

	public static class Build
	{
		public static class VERSION
		{
			// The API level of the device this host stands for.
			public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
		}
	}

	public interface IBinder
	{
	}

	/// <summary>
	/// The main thread's message loop: one thread runs the posted actions in order.
	/// </summary>
	public sealed class Looper
	{
		static readonly Lazy<Looper> main = new Lazy<Looper>(() => new Looper());
		public static Looper MainLooper => main.Value;

		readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
		readonly Thread thread;
		int busy;

		Looper()
		{
			thread = new Thread(Loop) { IsBackground = true, Name = "main" };
			thread.Start();
		}

		public Thread Thread => thread;

		public bool IsCurrentThread => Thread.CurrentThread == thread;

		/// <summary>True when nothing is queued or running.</summary>
		public bool IsIdle => queue.Count == 0 && Volatile.Read(ref busy) == 0;

		/// <summary>The last exception an action posted without a waiter threw.</summary>
		public event Action<Exception> UnhandledException;

		public void Post(Action action)
		{
			Interlocked.Increment(ref busy);
			queue.Add(() =>
			{
				try { action(); }
				finally { Interlocked.Decrement(ref busy); }
			});
		}

		/// <summary>
		/// Runs the function on the main thread and waits for its result; past the timeout the
		/// main thread is not responding and the wait ends with a TimeoutException.
		/// </summary>
		public T Send<T>(Func<T> func, int timeoutMilliseconds = Timeout.Infinite)
		{
			if (IsCurrentThread)
				return func();
			T result = default(T);
			Exception error = null;
			using (var done = new ManualResetEventSlim())
			{
				Post(() =>
				{
					try { result = func(); }
					catch (Exception ex) { error = ex; }
					finally { done.Set(); }
				});
				if (!done.Wait(timeoutMilliseconds))
					throw new TimeoutException("The app is not responding: its main thread is blocked.");
			}
			if (error != null)
				throw new AggregateException(error);
			return result;
		}

		public void Send(Action action, int timeoutMilliseconds = Timeout.Infinite) => Send<object>(() => { action(); return null; }, timeoutMilliseconds);

		void Loop()
		{
			// As on Android, awaits on the main thread resume on the main thread.
			SynchronizationContext.SetSynchronizationContext(new MainThreadContext(this));
			foreach (var action in queue.GetConsumingEnumerable())
			{
				try { action(); }
				catch (Exception ex)
				{
					if (UnhandledException == null)
						Console.Error.WriteLine(ex);
					else
						UnhandledException(ex);
				}
			}
		}
	}

	sealed class MainThreadContext : SynchronizationContext
	{
		readonly Looper looper;

		public MainThreadContext(Looper looper) => this.looper = looper;

		public override void Post(SendOrPostCallback d, object state) => looper.Post(() => d(state));

		public override void Send(SendOrPostCallback d, object state) => looper.Send(() => d(state));

		public override SynchronizationContext CreateCopy() => this;
	}
}
