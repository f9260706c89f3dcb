/*
 * Checks that the socket control array keeps indices and forwards its members' events. xUnit
 * builds a new instance for each test, so every test starts with a fresh array, two sockets and an
 * empty log. Handlers log "name index" into heard, sockets raise events, and the log is compared
 * with the expected list. The tests also pin down the wiring order. Handlers attached before a
 * member's first SetIndex are heard, later additions are not, removals take effect, and an index
 * change does not wire the member twice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AxSocketWrenchCtl;
using Xunit;

namespace AxSocketWrenchArray
{
	public class AxSocketWrenchArrayTests
	{
		readonly AxSocketWrenchArray array = new AxSocketWrenchArray(new Container());
		readonly AxSocketWrench first = new AxSocketWrench();
		readonly AxSocketWrench second = new AxSocketWrench();
		readonly _ISocketWrenchEvents_OnAcceptEvent accept = new _ISocketWrenchEvents_OnAcceptEvent();
		readonly _ISocketWrenchEvents_OnErrorEvent error = new _ISocketWrenchEvents_OnErrorEvent();
		readonly EventArgs args = new EventArgs();
		readonly List<string> heard = new List<string>();

		// Records the event's name and the sender's index, and checks its data is what was raised.
		void Hear(string name, object sender, object e, object sent)
		{
			// Same checks reference identity, so the test fails if the array replaces the event
			// data.
			Assert.Same(sent, e);
			// The index is read when the event arrives, so a member whose index changed reports
			// its new index.
			heard.Add(name + " " + array.GetIndex((AxSocketWrench) sender));
		}

		void AttachHandlers()
		{
			array.OnAccept += (s, e) => Hear("OnAccept", s, e, accept);
			array.OnCancel += (s, e) => Hear("OnCancel", s, e, args);
			array.OnConnect += (s, e) => Hear("OnConnect", s, e, args);
			array.OnDisconnect += (s, e) => Hear("OnDisconnect", s, e, args);
			array.OnError += (s, e) => Hear("OnError", s, e, error);
			array.OnRead += (s, e) => Hear("OnRead", s, e, args);
			array.OnTimeout += (s, e) => Hear("OnTimeout", s, e, args);
			array.OnTimer += (s, e) => Hear("OnTimer", s, e, args);
			array.OnWrite += (s, e) => Hear("OnWrite", s, e, args);
		}

		void RaiseAll(AxSocketWrench socket)
		{
			socket.RaiseOnAccept(accept);
			socket.RaiseOnCancel(args);
			socket.RaiseOnConnect(args);
			socket.RaiseOnDisconnect(args);
			socket.RaiseOnError(error);
			socket.RaiseOnRead(args);
			socket.RaiseOnTimeout(args);
			socket.RaiseOnTimer(args);
			socket.RaiseOnWrite(args);
		}

		[Fact]
		public void ExtendsSocketsOnly()
		{
			Assert.True(array.CanExtend(first));
			Assert.False(array.CanExtend(new Button()));
		}

		[Fact]
		public void IndexerFindsEachMemberByItsIndex()
		{
			array.SetIndex(first, 0);
			array.SetIndex(second, 3);
			Assert.Equal(0, array.GetIndex(first));
			Assert.Equal(3, array.GetIndex(second));
			Assert.Same(first, array[0]);
			Assert.Same(second, array[3]);
			// Indices need not be contiguous. Index 1 is unheld, so the indexer gives null.
			Assert.Null(array[1]);
		}

		[Fact]
		public void ResetIndexTakesTheMemberOut()
		{
			array.SetIndex(first, 2);
			Assert.True(array.ShouldSerializeIndex(first));
			array.ResetIndex(first);
			Assert.False(array.ShouldSerializeIndex(first));
			// GetIndex gives -1 for a control that is not a member.
			Assert.Equal(-1, array.GetIndex(first));
			Assert.Null(array[2]);
		}

		[Fact]
		public void EveryEventOfEveryMemberReachesTheArray()
		{
			AttachHandlers();
			array.SetIndex(first, 0);
			array.SetIndex(second, 1);
			RaiseAll(second);
			first.RaiseOnRead(args);
			// The first nine entries follow RaiseAll's order for second (index 1). "OnRead 0"
			// comes last, from first.
			Assert.Equal(new[] { "OnAccept 1", "OnCancel 1", "OnConnect 1", "OnDisconnect 1", "OnError 1", "OnRead 1", "OnTimeout 1", "OnTimer 1", "OnWrite 1", "OnRead 0" }, heard);
		}

		[Fact]
		public void HandlerAddedAfterHookingDoesNotReachTheMember()
		{
			array.SetIndex(first, 0);
			AttachHandlers();
			RaiseAll(first);
			// The handlers were attached after first's SetIndex, so none of them hear its events.
			Assert.Empty(heard);
		}

		[Fact]
		public void HandlerRemovedAfterHookingHearsNothingMore()
		{
			AxSocketWrenchArray.OnReadEventHandler read = (s, e) => heard.Add("OnRead");
			array.OnRead += read;
			array.SetIndex(first, 0);
			// Removing a handler after first is wired still stops it from hearing first's events.
			array.OnRead -= read;
			first.RaiseOnRead(args);
			Assert.Empty(heard);
		}

		[Fact]
		public void MemberWhoseIndexChangesIsWiredOnce()
		{
			AttachHandlers();
			array.SetIndex(first, 0);
			array.SetIndex(first, 5);
			first.RaiseOnWrite(args);
			// A single entry shows the second SetIndex did not wire first again, since double
			// wiring would log two entries. The entry carries index 5, not 0.
			Assert.Equal(new[] { "OnWrite 5" }, heard);
		}
	}
}
