// Stand-in for the outside ManagedResources bitmaps: the missing art is a blank placeholder.
using System.Drawing;
namespace torneTec.Common.ManagedResources
{
	/// <summary>
	/// Bitmaps shared by the libraries.
	/// </summary>
	public static class Resource
	{
		/// <summary>
		/// A blank 16x16 bitmap in place of the blue folder icon.
		/// </summary>
		public static Bitmap Folder_Blue
		{
			get
			{
				return new Bitmap(16, 16);
			}
		}
	}
}
