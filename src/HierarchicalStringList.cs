/*
 * A tree node with a name, an arbitrary value and a list of child nodes. It serializes through
 * custom code, storing the three fields under fixed keys that the protected constructor reads
 * back. The parameterless constructor gives an empty name, a null value and no children.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using torneTec.Common.LogicalExpressions;
namespace torneTec.Common.BaseLibraries.LogicalExpressions
{
	[Serializable]
	public class HierarchicalStringList : IHierarchicalStringList, ISerializable
	{
		public HierarchicalStringList()
		{
		}

		public HierarchicalStringList(string name, object value)
		{
			this.name = name;
			this.value = value;
		}

		protected HierarchicalStringList(SerializationInfo info, StreamingContext context)
		{
			// The as-cast leaves nodes null if the stored value is not a list of this type, which
			// replaces the initializer's empty list.
			this.nodes = (info.GetValue("nodes", typeof(List<IHierarchicalStringList>)) as List<IHierarchicalStringList>);
			this.name = info.GetString("name");
			this.value = info.GetValue("value", typeof(object));
		}

		/// <summary>
		/// Returns the live list rather than a copy, so children are added and removed through it.
		/// </summary>
		public List<IHierarchicalStringList> Nodes
		{
			get
			{
				return this.nodes;
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}
		}

		public object Value
		{
			get
			{
				return this.value;
			}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("nodes", this.nodes);
			info.AddValue("name", this.name);
			info.AddValue("value", this.value);
		}

		private object value;

		private List<IHierarchicalStringList> nodes = new List<IHierarchicalStringList>();

		private string name = string.Empty;
	}
}
