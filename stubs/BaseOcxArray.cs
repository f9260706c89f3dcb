// Stand-in for BaseOcxArray of the VB6 compatibility library (Microsoft.VisualBasic.Compatibility),
// which no package registry serves. It holds only what AxSocketWrenchArray calls or overrides.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Microsoft.VisualBasic.Compatibility.VB6
{
	/// <summary>
	/// Keeps the Index of each member control of a control array.
	/// </summary>
	public abstract class BaseOcxArray : Component
	{
		private readonly Dictionary<object, short> indices = new Dictionary<object, short>();
		private readonly HashSet<object> hooked = new HashSet<object>();

		protected BaseOcxArray()
		{
		}

		protected BaseOcxArray(IContainer Container)
		{
			Container.Add(this);
		}

		/// <summary>
		/// The type of the controls that the array manages.
		/// </summary>
		protected abstract Type GetControlInstanceType();

		protected bool BaseCanExtend(object target)
		{
			return GetControlInstanceType().IsInstanceOfType(target);
		}

		/// <summary>
		/// Stores the control's index. A control joining the array for the first time gets its
		/// events hooked, once: a later change of its index does not hook it again.
		/// </summary>
		protected void BaseSetIndex(object o, short Index, bool fIsReset)
		{
			indices[o] = Index;
			if (hooked.Add(o))
			{
				HookUpControlEvents(o);
			}
		}

		protected short BaseGetIndex(object o)
		{
			short index;
			return indices.TryGetValue(o, out index) ? index : (short) -1;
		}

		/// <summary>
		/// The member holding the index, or null where none does.
		/// </summary>
		protected object BaseGetItem(short Index)
		{
			foreach (KeyValuePair<object, short> member in indices)
			{
				if (member.Value == Index)
				{
					return member.Key;
				}
			}
			return null;
		}

		protected bool BaseShouldSerializeIndex(object o)
		{
			return indices.ContainsKey(o);
		}

		protected void BaseResetIndex(object o)
		{
			indices.Remove(o);
		}

		/// <summary>
		/// Wires a member's events to the array. The base array has no common events of its own.
		/// </summary>
		protected virtual void HookUpControlEvents(object o)
		{
		}
	}
}
