// Stand-in for the outside XGrid enum editor: a plain UITypeEditor, since nothing here calls a
// member of it.
using System.Drawing.Design;
namespace torneTec.Visualization.PropertyGrid
{
	/// <summary>
	/// Editor named on enum properties; adds nothing to UITypeEditor.
	/// </summary>
	public class RestrictedEnumUITypeEditor : UITypeEditor
	{
	}
}
