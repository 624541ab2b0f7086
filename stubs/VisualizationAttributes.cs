// Stand-ins for the outside Visualization attributes: property-grid metadata whose texts are read
// by key from a ResourceManager of the named resource class in the named assembly.
using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
namespace torneTec.Visualization
{
	/// <summary>
	/// Help topics that a property can point to.
	/// </summary>
	public enum HelpIDs
	{
		LogicalExpressionControlView,
		LogicalConditionInverted,
		LogicalConditionLogicalOperator
	}

	/// <summary>
	/// Reads a string by key from a resource class in an assembly.
	/// </summary>
	internal static class LocalizedText
	{
		public static string Get(string key, string resourceClass, string assembly)
		{
			ResourceManager resourceManager = new ResourceManager(resourceClass, Assembly.Load(assembly));
			return resourceManager.GetString(key) ?? key;
		}
	}

	/// <summary>
	/// Category whose name is read from the resources.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class LocalizableCategoryAttribute : CategoryAttribute
	{
		public LocalizableCategoryAttribute(string key, string resourceClass, string assembly, int order) : base(key)
		{
			this.resourceClass = resourceClass;
			this.assembly = assembly;
		}

		protected override string GetLocalizedString(string value)
		{
			return LocalizedText.Get(value, this.resourceClass, this.assembly);
		}

		private readonly string resourceClass;

		private readonly string assembly;
	}

	/// <summary>
	/// Display name read from the resources.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class LocalizableDisplayNameAttribute : DisplayNameAttribute
	{
		public LocalizableDisplayNameAttribute(string key, string resourceClass, string assembly) : base(key)
		{
			this.resourceClass = resourceClass;
			this.assembly = assembly;
		}

		public override string DisplayName
		{
			get
			{
				return LocalizedText.Get(base.DisplayName, this.resourceClass, this.assembly);
			}
		}

		private readonly string resourceClass;

		private readonly string assembly;
	}

	/// <summary>
	/// Description read from the resources.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class LocalizableDescriptionAttribute : DescriptionAttribute
	{
		public LocalizableDescriptionAttribute(string key, string resourceClass, string assembly) : base(key)
		{
			this.resourceClass = resourceClass;
			this.assembly = assembly;
		}

		public override string Description
		{
			get
			{
				return LocalizedText.Get(base.Description, this.resourceClass, this.assembly);
			}
		}

		private readonly string resourceClass;

		private readonly string assembly;
	}

	/// <summary>
	/// Position of a property in the grid.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class SortOrderAttribute : Attribute
	{
		public SortOrderAttribute(int sortOrder)
		{
			this.SortOrder = sortOrder;
		}

		public int SortOrder { get; private set; }
	}

	/// <summary>
	/// Help topic of a property.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class HelpIDAttribute : Attribute
	{
		public HelpIDAttribute(HelpIDs helpID)
		{
			this.HelpID = helpID;
		}

		public HelpIDs HelpID { get; private set; }
	}
}
