// Stand-in for the Windows Phone 8 UI automation layer (System.Windows.Automation.*): peers that controls create for
// themselves, the pattern interfaces they answer with, and the identifiers they raise changes under. No automation
// client runs on the stand-in, so no listener exists and raised events go nowhere.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace System.Windows.Automation.Peers
{
	public enum AutomationControlType { Custom = 0 }

	public enum AutomationEvents { PropertyChanged = 0 }

	public enum PatternInterface { Value = 0, RangeValue = 1, MultipleView = 2 }

	public abstract partial class AutomationPeer : DependencyObject
	{
		public static bool ListenerExists(AutomationEvents eventId) { return false; }

		public void RaisePropertyChangedEvent(AutomationProperty property, object oldValue, object newValue) { }

		public virtual object GetPattern(PatternInterface patternInterface) { return null; }

		protected virtual string GetNameCore() { return string.Empty; }
		protected virtual string GetClassNameCore() { return string.Empty; }
		protected virtual AutomationControlType GetAutomationControlTypeCore() { return AutomationControlType.Custom; }
		protected virtual List<AutomationPeer> GetChildrenCore() { return null; }
	}

	public partial class FrameworkElementAutomationPeer : AutomationPeer
	{
		private static readonly ConditionalWeakTable<UIElement, AutomationPeer> Peers = new ConditionalWeakTable<UIElement, AutomationPeer>();

		/// <summary>
		/// The owner argument is ignored, so peers in this stub keep no reference to their element,
		/// unlike the platform class, whose peers expose the element they were created for through
		/// Owner.
		/// </summary>
		public FrameworkElementAutomationPeer(FrameworkElement owner) { }

		/// <summary>The peer the element created before, or null.</summary>
		public static AutomationPeer FromElement(UIElement element)
		{
			return Peers.TryGetValue(element, out AutomationPeer peer) ? peer : null;
		}

		/// <summary>The element's peer, created through its OnCreateAutomationPeer on first use.</summary>
		public static AutomationPeer CreatePeerForElement(UIElement element)
		{
			AutomationPeer peer = FromElement(element);
			if (peer == null)
			{
				peer = element.CreateAutomationPeerInternal();
				if (peer != null) Peers.AddOrUpdate(element, peer);
			}
			return peer;
		}
	}
}

namespace System.Windows.Automation
{
	public partial class AutomationProperty
	{
		internal AutomationProperty(string name) { this.Name = name; }
		internal string Name { get; }
	}

	public static partial class ValuePatternIdentifiers
	{
		public static readonly AutomationProperty ValueProperty = new AutomationProperty("Value");
	}

	public static partial class RangeValuePatternIdentifiers
	{
		public static readonly AutomationProperty ValueProperty = new AutomationProperty("RangeValue");
	}

	public static partial class MultipleViewPatternIdentifiers
	{
		public static readonly AutomationProperty CurrentViewProperty = new AutomationProperty("CurrentView");
	}
}

namespace System.Windows.Automation.Provider
{
	public partial interface IValueProvider
	{
		bool IsReadOnly { get; }
		string Value { get; }
		void SetValue(string value);
	}

	public partial interface IRangeValueProvider
	{
		bool IsReadOnly { get; }
		double LargeChange { get; }
		double Maximum { get; }
		double Minimum { get; }
		double SmallChange { get; }
		double Value { get; }
		void SetValue(double value);
	}

	public partial interface IMultipleViewProvider
	{
		int CurrentView { get; }
		int[] GetSupportedViews();
		string GetViewName(int viewId);
		void SetCurrentView(int viewId);
	}
}
