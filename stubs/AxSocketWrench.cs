// Stand-in for AxSocketWrenchCtl.AxSocketWrench, the .NET wrapper of an ActiveX socket control,
// which no package registry serves. There is no COM here, so it is a plain Control: it has the
// nine events that AxSocketWrenchArray subscribes, and a Raise method for each, which raises the
// event with this control as sender, as the real control does when its socket acts.
using System;
using System.Windows.Forms;

namespace AxSocketWrenchCtl
{
	public class _ISocketWrenchEvents_OnAcceptEvent
	{
	}

	public class _ISocketWrenchEvents_OnErrorEvent
	{
	}

	public delegate void _ISocketWrenchEvents_OnAcceptEventHandler(object sender, _ISocketWrenchEvents_OnAcceptEvent e);

	public delegate void _ISocketWrenchEvents_OnErrorEventHandler(object sender, _ISocketWrenchEvents_OnErrorEvent e);

	public class AxSocketWrench : Control
	{
		public event _ISocketWrenchEvents_OnAcceptEventHandler OnAccept;
		public event EventHandler OnCancel;
		public event EventHandler OnConnect;
		public event EventHandler OnDisconnect;
		public event _ISocketWrenchEvents_OnErrorEventHandler OnError;
		public event EventHandler OnRead;
		public event EventHandler OnTimeout;
		public event EventHandler OnTimer;
		public event EventHandler OnWrite;

		public void RaiseOnAccept(_ISocketWrenchEvents_OnAcceptEvent e) { OnAccept?.Invoke(this, e); }
		public void RaiseOnCancel(EventArgs e) { OnCancel?.Invoke(this, e); }
		public void RaiseOnConnect(EventArgs e) { OnConnect?.Invoke(this, e); }
		public void RaiseOnDisconnect(EventArgs e) { OnDisconnect?.Invoke(this, e); }
		public void RaiseOnError(_ISocketWrenchEvents_OnErrorEvent e) { OnError?.Invoke(this, e); }
		public void RaiseOnRead(EventArgs e) { OnRead?.Invoke(this, e); }
		public void RaiseOnTimeout(EventArgs e) { OnTimeout?.Invoke(this, e); }
		public void RaiseOnTimer(EventArgs e) { OnTimer?.Invoke(this, e); }
		public void RaiseOnWrite(EventArgs e) { OnWrite?.Invoke(this, e); }
	}
}
