// Stand-in for the Windows Phone 8 XAML runtime (System.Windows.Threading): one UI dispatcher whose BeginInvoke
// queues work for the host to drain, and timers driven by the stand-in's clock (StandInHost.Advance), not wall time.
using System;
using System.Collections.Generic;

namespace System.Windows.Threading
{
	public sealed partial class Dispatcher
	{
		internal static readonly Dispatcher Current = new Dispatcher();
		private readonly Queue<Action> queue = new Queue<Action>();

		/// <summary>The stand-in clock: how much time the host has let pass.</summary>
		internal TimeSpan Now { get; set; }
		internal readonly List<DispatcherTimer> Timers = new List<DispatcherTimer>();

		public DispatcherOperation BeginInvoke(Action a)
		{
			lock (this.queue) this.queue.Enqueue(a);
			return new DispatcherOperation();
		}

		internal int PendingCount { get { lock (this.queue) return this.queue.Count; } }

		/// <summary>Runs queued work, including work it queues, up to <paramref name="limit"/> items.</summary>
		internal int Drain(int limit)
		{
			int ran = 0;
			while (ran < limit)
			{
				Action next;
				lock (this.queue)
				{
					if (this.queue.Count == 0) break;
					next = this.queue.Dequeue();
				}
				next();
				ran++;
			}
			return ran;
		}
	}

	public partial class DispatcherOperation { }

	public partial class DispatcherTimer
	{
		private TimeSpan due;

		public TimeSpan Interval { get; set; }
		public bool IsEnabled { get; private set; }
		public event EventHandler Tick;

		public void Start()
		{
			Dispatcher d = Dispatcher.Current;
			this.due = d.Now + this.Interval;
			this.IsEnabled = true;
			if (!d.Timers.Contains(this)) d.Timers.Add(this);
		}

		public void Stop()
		{
			this.IsEnabled = false;
			Dispatcher.Current.Timers.Remove(this);
		}

		internal void TickIfDue(TimeSpan now)
		{
			if (!this.IsEnabled || now < this.due) return;
			this.due = now + (this.Interval > TimeSpan.Zero ? this.Interval : TimeSpan.FromMilliseconds(1));
			this.Tick?.Invoke(this, EventArgs.Empty);
		}
	}
}

namespace System.Windows.Media
{
	public static partial class CompositionTarget
	{
		/// <summary>Raised once per frame of the stand-in clock.</summary>
		public static event EventHandler Rendering;

		internal static void RaiseRendering() { Rendering?.Invoke(null, EventArgs.Empty); }
	}
}

namespace System.Windows
{
	public partial class Application
	{
		private UIElement rootVisual;

		public Application()
		{
			Current = this;
		}

		public static Application Current { get; private set; }

		public UIElement RootVisual
		{
			get { return this.rootVisual; }
			set
			{
				this.rootVisual?.LeaveLiveTree();
				this.rootVisual = value;
				value?.EnterLiveTree();
			}
		}
	}
}
