/*
 * The condition type for groups. It has the fixed internal name "Group", a localized display name
 * and a shared folder icon, and its factory produces LogicalConditionGroup instances.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using torneTec.Common.BaseLibraries.Properties;
using torneTec.Common.LogicalExpressions;
namespace torneTec.Common.BaseLibraries.LogicalExpressions
{
	[Serializable]
	public class LogicalConditionGroupType : LogicalConditionType
	{
		public LogicalConditionGroupType()
		{
			this.Name = "Group";
			this.DisplayName = Resources.LogicalExpressionControl_LogicalConditionGroupType;
		}

		/// <summary>
		/// Name and DisplayName are restored by the base constructor from the stored data and are
		/// not reset to the values set by the parameterless constructor.
		/// </summary>
		protected LogicalConditionGroupType(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		private static Icon icon;

		public override Icon Icon
		{
			get
			{
				// An Icon made from a handle never frees it, so the icon is made once and shared.
				if (icon == null)
				{
					icon = Icon.FromHandle(torneTec.Common.ManagedResources.Resource.Folder_Blue.GetHicon());
				}
				return icon;
			}
		}

		public override ILogicalCondition CreateLogicalCondition()
		{
			// Passes itself, so the new group's Icon comes from this type.
			return new LogicalConditionGroup(this);
		}
	}
}
