/*
 * Describes a kind of condition by an internal name and a display name, and acts as the factory
 * for conditions of that kind. Subclasses override Icon and CreateLogicalCondition to supply
 * specialised conditions. Only the two names are serialized.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using torneTec.Common.LogicalExpressions;
namespace torneTec.Common.BaseLibraries.LogicalExpressions
{
	[Serializable]
	public class LogicalConditionType : BaseClass, ILogicalConditionType, ISerializable
	{
		public LogicalConditionType()
		{
			this.Name = string.Empty;
			this.DisplayName = string.Empty;
		}

		public LogicalConditionType(string name, string displayName)
		{
			this.Name = name;
			this.DisplayName = displayName;
		}

		/// <summary>
		/// Icon is computed rather than stored, so only the names need to be read back.
		/// </summary>
		protected LogicalConditionType(SerializationInfo info, StreamingContext context)
		{
			this.DisplayName = info.GetString("DisplayName");
			this.Name = info.GetString("Name");
		}

		public virtual string DisplayName { get; protected set; }

		public virtual Icon Icon
		{
			get
			{
				// Plain types have no icon, so conditions of this type also report null from Icon.
				return null;
			}
		}

		public virtual string Name { get; protected set; }

		public virtual ILogicalCondition CreateLogicalCondition()
		{
			return new LogicalCondition(this);
		}

		/// <summary>
		/// Not virtual: subclasses serialize through this method, and so they store just the two
		/// names.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("DisplayName", this.DisplayName);
			info.AddValue("Name", this.Name);
		}
	}
}
