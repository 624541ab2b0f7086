/*
 * A named, renameable list of top-level conditions with custom, modified and read-only flags.
 */
namespace torneTec.Common.LogicalExpressions
{
	public interface ILogicalExpression
	{
		bool Custom { get; set; }

		ILogicalConditions LogicalConditions { get; }

		bool Modified { get; set; }

		string Name { get; set; }

		bool Readonly { get; set; }

		void Remove();

		bool Rename(string newName);
	}
}
