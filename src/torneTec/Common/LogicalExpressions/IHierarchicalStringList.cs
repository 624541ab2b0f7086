using System.Collections.Generic;
namespace torneTec.Common.LogicalExpressions
{
	/// <summary>
	/// Tree node with a name, a value and child nodes.
	/// </summary>
	public interface IHierarchicalStringList
	{
		List<IHierarchicalStringList> Nodes { get; }

		string Name { get; }

		object Value { get; }
	}
}
