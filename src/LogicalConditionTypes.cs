/*
 * An observable list of condition types, which can be looked up by name or by position and is
 * serialized as a plain array. The serialization constructor only keeps that array in
 * serializationItems. OnDeserialization, which runs after the whole graph is rebuilt, then copies
 * the array into the list.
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
	public class LogicalConditionTypes : ObservableCollection<ILogicalConditionType>, ILogicalConditionTypes, IList<ILogicalConditionType>, ICollection<ILogicalConditionType>, IEnumerable<ILogicalConditionType>, IEnumerable, ISerializable, IDeserializationCallback
	{
		public LogicalConditionTypes()
		{
		}

		protected LogicalConditionTypes(SerializationInfo info, StreamingContext context)
		{
			this.serializationItems = (info.GetValue("items", typeof(ILogicalConditionType[])) as ILogicalConditionType[]);
		}

		/// <summary>
		/// A string index is matched exactly and case-sensitively against Name, and the first match
		/// or null is returned. An int index is used directly and throws when out of range. Any
		/// other index type returns null, and a null index throws from GetType.
		/// </summary>
		public ILogicalConditionType Item(object index)
		{
			ILogicalConditionType result = null;
			Type indexType = index.GetType();
			if (indexType == typeof(string))
			{
				string name = index.ToString();
				foreach (ILogicalConditionType conditionType in this.Items)
				{
					if (conditionType.Name.Equals(name))
					{
						result = conditionType;
						break;
					}
				}
			}
			else if (indexType == typeof(int))
			{
				result = this.Items[Convert.ToInt32(index)];
			}
			return result;
		}

		/// <summary>
		/// Hides the generic enumerator, so a call through a LogicalConditionTypes variable yields
		/// object-typed items.
		/// </summary>
		public new IEnumerator GetEnumerator()
		{
			return base.GetEnumerator();
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The items are written as one array under "items", the key the serialization
			// constructor reads.
			ILogicalConditionType[] array = new ILogicalConditionType[base.Count];
			base.CopyTo(array, 0);
			info.AddValue("items", array);
		}

		public void OnDeserialization(object sender)
		{
			// Null when the list was built normally or the callback has already run, so a repeated
			// call adds nothing twice.
			if (this.serializationItems != null)
			{
				foreach (ILogicalConditionType item in this.serializationItems)
				{
					// Goes through Add, so each restored item raises CollectionChanged.
					base.Add(item);
				}
				this.serializationItems = null;
			}
		}

		private ILogicalConditionType[] serializationItems;
	}
}
