// Example: what a form's designer code and its handlers do with an AxSocketWrenchArray.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AxSocketWrenchCtl;

namespace AxSocketWrenchArray
{
	/// <summary>
	/// Static so that Report, which the handlers call, can ask the array for the sender's index.
	/// </summary>
	static class Program
	{
		static AxSocketWrenchArray Sockets;

		/// <summary>
		/// Casts sender to AxSocketWrench, since each socket raises its events with itself as
		/// sender. sameData tells whether the array passed on the very object that was raised.
		/// </summary>
		static void Report(string name, object sender, bool sameData)
		{
			Console.WriteLine("{0} reached the array from index {1}, same data: {2}", name, Sockets.GetIndex((AxSocketWrench) sender), sameData);
		}

		static void Main()
		{
			// Designer code: the components container, the array on it, the sockets on the form.
			var components = new Container();
			var form = new Form();
			Sockets = new AxSocketWrenchArray(components);
			var first = new AxSocketWrench();
			var second = new AxSocketWrench();
			form.Controls.Add(first);
			form.Controls.Add(second);

			// The array's handlers are attached before the members' indices are set.
			var accept = new _ISocketWrenchEvents_OnAcceptEvent();
			var error = new _ISocketWrenchEvents_OnErrorEvent();
			var args = new EventArgs();
			// The event classes do not override ==, so e == accept compares references. It is true
			// only when the array hands on the same instance unchanged.
			Sockets.OnAccept += (s, e) => Report("OnAccept", s, e == accept);
			Sockets.OnCancel += (s, e) => Report("OnCancel", s, e == args);
			Sockets.OnConnect += (s, e) => Report("OnConnect", s, e == args);
			Sockets.OnDisconnect += (s, e) => Report("OnDisconnect", s, e == args);
			Sockets.OnError += (s, e) => Report("OnError", s, e == error);
			Sockets.OnRead += (s, e) => Report("OnRead", s, e == args);
			Sockets.OnTimeout += (s, e) => Report("OnTimeout", s, e == args);
			Sockets.OnTimer += (s, e) => Report("OnTimer", s, e == args);
			Sockets.OnWrite += (s, e) => Report("OnWrite", s, e == args);
			// This is the first SetIndex for each socket, so it is where the socket joins the
			// array. The tests show that handlers added after this point are not heard from that
			// socket.
			Sockets.SetIndex(first, 0);
			Sockets.SetIndex(second, 1);

			// Prints True for the socket and False for the Button, because a Button is not an
			// AxSocketWrench.
			Console.WriteLine("CanExtend(socket): {0}, CanExtend(button): {1}", Sockets.CanExtend(first), Sockets.CanExtend(new Button()));
			Console.WriteLine("GetIndex(first): {0}, GetIndex(second): {1}", Sockets.GetIndex(first), Sockets.GetIndex(second));
			// No member holds index 2, so the indexer gives null.
			Console.WriteLine("this[0] is first: {0}, this[1] is second: {1}, this[2] is null: {2}", Sockets[0] == first, Sockets[1] == second, Sockets[2] == null);

			// The raises alternate between the sockets. first reports index 0 and second reports
			// index 1, for example "OnAccept reached the array from index 0, same data: True".
			first.RaiseOnAccept(accept);
			second.RaiseOnCancel(args);
			first.RaiseOnConnect(args);
			second.RaiseOnDisconnect(args);
			first.RaiseOnError(error);
			second.RaiseOnRead(args);
			first.RaiseOnTimeout(args);
			second.RaiseOnTimer(args);
			first.RaiseOnWrite(args);

			Console.WriteLine("ShouldSerializeIndex(second): {0}", Sockets.ShouldSerializeIndex(second));
			// ResetIndex takes second out of the array. The next line then prints False and -1.
			Sockets.ResetIndex(second);
			Console.WriteLine("After ResetIndex(second): ShouldSerializeIndex {0}, GetIndex {1}", Sockets.ShouldSerializeIndex(second), Sockets.GetIndex(second));
		}
	}
}
