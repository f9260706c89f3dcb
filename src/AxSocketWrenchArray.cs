/*
 * Wraps a group of AxSocketWrench controls as one indexed control array, so one set of handlers
 * serves every socket in the group. The base array class holds the controls and their Index
 * values, and this class adds typed access and the designer's Index property. Callers subscribe to
 * the array's OnAccept, OnRead and other events, which are stored in private delegate fields. When
 * a control is hooked, a forwarding handler is attached for each event that already has a
 * subscriber. That handler then passes the control's event, with its original sender, to the
 * array's subscribers.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;
namespace AxSocketWrenchArray
{
	/// <summary>
	/// Together with IExtenderProvider and the Get/Set/ShouldSerialize/Reset Index methods below,
	/// this makes the designer show an Index property on each AxSocketWrench this array extends.
	/// </summary>
	[ProvideProperty("Index", typeof(AxSocketWrenchCtl.AxSocketWrench))]
	public class AxSocketWrenchArray : BaseOcxArray, IExtenderProvider
	{
		/// <summary>
		/// OnAccept and OnError carry the control's own event-argument types; the other seven
		/// events use plain EventArgs.
		/// </summary>
		public delegate void OnAcceptEventHandler(System.Object sender, AxSocketWrenchCtl._ISocketWrenchEvents_OnAcceptEvent e);
		public delegate void OnCancelEventHandler(System.Object sender, System.EventArgs e);
		public delegate void OnConnectEventHandler(System.Object sender, System.EventArgs e);
		public delegate void OnDisconnectEventHandler(System.Object sender, System.EventArgs e);
		public delegate void OnErrorEventHandler(System.Object sender, AxSocketWrenchCtl._ISocketWrenchEvents_OnErrorEvent e);
		public delegate void OnReadEventHandler(System.Object sender, System.EventArgs e);
		public delegate void OnTimeoutEventHandler(System.Object sender, System.EventArgs e);
		public delegate void OnTimerEventHandler(System.Object sender, System.EventArgs e);
		public delegate void OnWriteEventHandler(System.Object sender, System.EventArgs e);
		/// <summary>
		/// Each field holds the subscribers of the matching public event. HookUpControlEvents tests
		/// these fields for null to decide which control events to wire.
		/// </summary>
		private OnAcceptEventHandler OnAcceptEvent;
		private OnCancelEventHandler OnCancelEvent;
		private OnConnectEventHandler OnConnectEvent;
		private OnDisconnectEventHandler OnDisconnectEvent;
		private OnErrorEventHandler OnErrorEvent;
		private OnReadEventHandler OnReadEvent;
		private OnTimeoutEventHandler OnTimeoutEvent;
		private OnTimerEventHandler OnTimerEvent;
		private OnWriteEventHandler OnWriteEvent;
		public virtual event OnWriteEventHandler OnWrite
		{
			// Synchronized locks on this instance, so concurrent add and remove calls on the same
			// array cannot lose a subscriber while the delegate is combined.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnWriteEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnWriteEvent -= value;
			}
		}
		public virtual event OnTimerEventHandler OnTimer
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnTimerEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnTimerEvent -= value;
			}
		}
		public virtual event OnTimeoutEventHandler OnTimeout
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnTimeoutEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnTimeoutEvent -= value;
			}
		}
		public virtual event OnReadEventHandler OnRead
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnReadEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnReadEvent -= value;
			}
		}
		public virtual event OnDisconnectEventHandler OnDisconnect
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnDisconnectEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnDisconnectEvent -= value;
			}
		}
		public virtual event OnConnectEventHandler OnConnect
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnConnectEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnConnectEvent -= value;
			}
		}
		public virtual event OnAcceptEventHandler OnAccept
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnAcceptEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnAcceptEvent -= value;
			}
		}
		public virtual event OnErrorEventHandler OnError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnErrorEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnErrorEvent -= value;
			}
		}
		public virtual event OnCancelEventHandler OnCancel
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnCancelEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnCancelEvent -= value;
			}
		}


		public AxSocketWrenchArray()
		{
		}


		/// <summary>
		/// Passes the container to the base class so the array is sited with the form's other
		/// components.
		/// </summary>
		public AxSocketWrenchArray(System.ComponentModel.IContainer Container) : base(Container)
		{
		}


		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool CanExtend(object target)
		{
			// Only AxSocketWrench instances can get the Index property; any other target returns
			// false without consulting the base.
			if (target is AxSocketWrenchCtl.AxSocketWrench)
			{
				return base.BaseCanExtend(target);
			}
			return false;
		}


		/// <summary>
		/// Reads the array position of a control. Because event handlers receive the control itself
		/// as sender, a handler can call this with the sender to find which socket raised the
		/// event.
		/// </summary>
		public short GetIndex(AxSocketWrenchCtl.AxSocketWrench o)
		{
			return base.BaseGetIndex(o);
		}


		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public void SetIndex(AxSocketWrenchCtl.AxSocketWrench o, short Index)
		{
			// The designer calls this setter when a control's Index is changed.
			base.BaseSetIndex(o, Index, false);
		}


		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public bool ShouldSerializeIndex(AxSocketWrenchCtl.AxSocketWrench o)
		{
			// The designer uses this result to decide whether the Index value is written into the
			// generated form code.
			return base.BaseShouldSerializeIndex(o);
		}


		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public void ResetIndex(AxSocketWrenchCtl.AxSocketWrench o)
		{
			base.BaseResetIndex(o);
		}


		/// <summary>
		/// Returns the element at the given short index, cast from the untyped base lookup to
		/// AxSocketWrench.
		/// </summary>
		public AxSocketWrenchCtl.AxSocketWrench this[short Index]
		{
			get
			{
				return (AxSocketWrenchCtl.AxSocketWrench) base.BaseGetItem(Index);
			}
		}


		/// <summary>
		/// Gives the base class the control type that this array holds.
		/// </summary>
		protected override Type GetControlInstanceType()
		{
			return typeof(AxSocketWrenchCtl.AxSocketWrench);
		}


		/// <summary>
		/// Subscriptions are checked only at the moment this runs. If OnRead has no subscriber when
		/// a control is hooked, that control's OnRead is never wired, and later subscribers to the
		/// array will not hear it.
		/// </summary>
		protected override void HookUpControlEvents(object o)
		{
			// The cast assumes the base only hooks objects of the type from
			// GetControlInstanceType; any other object throws InvalidCastException here.
			AxSocketWrenchCtl.AxSocketWrench ctrl = (AxSocketWrenchCtl.AxSocketWrench) o;
			// Lets the base class wire its own handlers before the socket-specific events are
			// added.
			base.HookUpControlEvents(o);
			if (OnAcceptEvent != null)
			{
				ctrl.OnAccept += new AxSocketWrenchCtl._ISocketWrenchEvents_OnAcceptEventHandler(this.HandleOnAccept);
			}
			if (OnCancelEvent != null)
			{
				ctrl.OnCancel += new System.EventHandler(this.HandleOnCancel);
			}
			if (OnConnectEvent != null)
			{
				ctrl.OnConnect += new System.EventHandler(this.HandleOnConnect);
			}
			if (OnDisconnectEvent != null)
			{
				ctrl.OnDisconnect += new System.EventHandler(this.HandleOnDisconnect);
			}
			if (OnErrorEvent != null)
			{
				ctrl.OnError += new AxSocketWrenchCtl._ISocketWrenchEvents_OnErrorEventHandler(this.HandleOnError);
			}
			if (OnReadEvent != null)
			{
				ctrl.OnRead += new System.EventHandler(this.HandleOnRead);
			}
			if (OnTimeoutEvent != null)
			{
				ctrl.OnTimeout += new System.EventHandler(this.HandleOnTimeout);
			}
			if (OnTimerEvent != null)
			{
				ctrl.OnTimer += new System.EventHandler(this.HandleOnTimer);
			}
			if (OnWriteEvent != null)
			{
				ctrl.OnWrite += new System.EventHandler(this.HandleOnWrite);
			}
		}


		/// <summary>
		/// Each Handle method tests the field again because subscribers can be removed after the
		/// control was wired. Once the field is null, the control's event is dropped.
		/// </summary>
		private void HandleOnAccept(System.Object sender, AxSocketWrenchCtl._ISocketWrenchEvents_OnAcceptEvent e)
		{
			if (OnAcceptEvent != null)
			{
				// The sender is passed on unchanged, so subscribers see the individual control
				// rather than the array.
				OnAcceptEvent(sender, e);
			}
		}


		private void HandleOnCancel(System.Object sender, System.EventArgs e)
		{
			if (OnCancelEvent != null)
			{
				OnCancelEvent(sender, e);
			}
		}


		private void HandleOnConnect(System.Object sender, System.EventArgs e)
		{
			if (OnConnectEvent != null)
			{
				OnConnectEvent(sender, e);
			}
		}


		private void HandleOnDisconnect(System.Object sender, System.EventArgs e)
		{
			if (OnDisconnectEvent != null)
			{
				OnDisconnectEvent(sender, e);
			}
		}


		/// <summary>
		/// Forwards the control's error arguments object unchanged, so subscribers read the error
		/// details from the same instance the control raised.
		/// </summary>
		private void HandleOnError(System.Object sender, AxSocketWrenchCtl._ISocketWrenchEvents_OnErrorEvent e)
		{
			if (OnErrorEvent != null)
			{
				OnErrorEvent(sender, e);
			}
		}


		private void HandleOnRead(System.Object sender, System.EventArgs e)
		{
			if (OnReadEvent != null)
			{
				OnReadEvent(sender, e);
			}
		}


		private void HandleOnTimeout(System.Object sender, System.EventArgs e)
		{
			if (OnTimeoutEvent != null)
			{
				OnTimeoutEvent(sender, e);
			}
		}


		private void HandleOnTimer(System.Object sender, System.EventArgs e)
		{
			if (OnTimerEvent != null)
			{
				OnTimerEvent(sender, e);
			}
		}


		/// <summary>
		/// Last of the forwarders. Like the others, it adds no indexing of its own, so a subscriber
		/// tells sockets apart with GetIndex on the sender.
		/// </summary>
		private void HandleOnWrite(System.Object sender, System.EventArgs e)
		{
			if (OnWriteEvent != null)
			{
				OnWriteEvent(sender, e);
			}
		}
	}
}
