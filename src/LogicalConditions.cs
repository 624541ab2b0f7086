/*
 * An observable, ordered list of conditions that makes itself the parent of each LogicalCondition
 * added to it. It reorders items by swapping neighbours and looks up items by index without
 * throwing past the end. For serialization it stores a plain array. That array is held in
 * serializationItems until OnDeserialization adds the items back, which re-links their parents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using torneTec.Common.LogicalExpressions;
namespace torneTec.Common.BaseLibraries.LogicalExpressions
{
	[Serializable]
	public class LogicalConditions : ObservableCollection<ILogicalCondition>, ILogicalConditions, IList<ILogicalCondition>, ICollection<ILogicalCondition>, IEnumerable<ILogicalCondition>, IEnumerable, ISerializable, IDeserializationCallback
	{
		public LogicalConditions()
		{
		}

		protected LogicalConditions(SerializationInfo info, StreamingContext context)
		{
			this.serializationItems = (info.GetValue("items", typeof(ILogicalCondition[])) as ILogicalCondition[]);
		}

		/// <summary>
		/// Returns null for an index at or beyond Count instead of throwing; a negative index still
		/// throws. For example, with three items, Item(3) returns null and Item(-1) throws.
		/// </summary>
		public ILogicalCondition Item(int index)
		{
			ILogicalCondition result = null;
			if (base.Count > index)
			{
				result = this.Items[index];
			}
			return result;
		}

		/// <summary>
		/// Swaps the condition with its next neighbour; the last item, or a condition not in the
		/// list, stays where it is. For example, [A,B,C] after MoveDown(A) becomes [B,A,C].
		/// </summary>
		public void MoveDown(ILogicalCondition logicalCondition)
		{
			int index = this.Items.IndexOf(logicalCondition);
			if (index > -1 && index < this.Items.Count - 1 && this.Items.Count > 1)
			{
				ILogicalCondition next = this.Items[index + 1];
				// The swap writes to the inner Items list directly, so it raises no
				// CollectionChanged event.
				this.Items[index + 1] = this.Items[index];
				this.Items[index] = next;
			}
		}

		public void MoveUp(ILogicalCondition logicalCondition)
		{
			int index = this.Items.IndexOf(logicalCondition);
			// index > 0 excludes both the first item and a condition that is not found (-1). For
			// example, [A,B,C] after MoveUp(C) becomes [A,C,B].
			if (index > 0 && this.Items.Count > 1)
			{
				ILogicalCondition previous = this.Items[index - 1];
				this.Items[index - 1] = this.Items[index];
				this.Items[index] = previous;
			}
		}

		public new IEnumerator GetEnumerator()
		{
			return base.GetEnumerator();
		}

		/// <summary>
		/// Makes this list the owner of each condition that enters it.
		/// </summary>
		protected override void InsertItem(int index, ILogicalCondition item)
		{
			// Only LogicalCondition instances get a parent, because the setter belongs to that
			// class; other ILogicalCondition implementations are added without one.
			LogicalCondition logicalCondition = item as LogicalCondition;
			if (logicalCondition != null)
			{
				logicalCondition.ParentCollection = this;
			}
			// This also runs for items restored in OnDeserialization, which re-links each restored
			// condition to this list.
			base.InsertItem(index, item);
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			ILogicalCondition[] array = new ILogicalCondition[base.Count];
			base.CopyTo(array, 0);
			info.AddValue("items", array);
		}

		public void OnDeserialization(object sender)
		{
			if (this.serializationItems != null)
			{
				foreach (ILogicalCondition item in this.serializationItems)
				{
					// Add routes through InsertItem, which sets each restored condition's parent
					// again.
					base.Add(item);
				}
				this.serializationItems = null;
			}
		}

		private ILogicalCondition[] serializationItems;
	}
}
