using System.Drawing;
using System.Windows.Forms;


namespace Eldevia.Basics.WinForms;


/// <summary>
/// Transforms sizes, image lists and list views from the scaling the items carry to the scaling
/// of a device: items made for 96 DPI shown on a 144-DPI device grow by 1.5.
/// </summary>
public class DpiScaler
{
	public DpiScaler(ItemScaling iscPrevious, int iDeviceDpi) {
		this.PreviousScaling = iscPrevious switch {
			ItemScaling.None => 1.0,
			_ => throw new ArgumentOutOfRangeException(nameof(iscPrevious), iscPrevious, "Unknown item scaling.")
		};
		if(iDeviceDpi <= 0)
			throw new ArgumentOutOfRangeException(nameof(iDeviceDpi), iDeviceDpi, "The device DPI must be positive.");

		this.NewScaling = (double) iDeviceDpi / DpiScaler.ks_iBaseDpi;
	}


	public double PreviousScaling {
		get;
	}

	public double NewScaling {
		get;
	}

	public double TransformScaling {
		get {
			return this.NewScaling / this.PreviousScaling;
		}
	}


	public int Scale(int iValue) {
		return Convert.ToInt32(iValue * this.TransformScaling);
	}

	public Size Scale(Size sz) {
		return new Size(this.Scale(sz.Width), this.Scale(sz.Height));
	}

	public Point Scale(Point pt) {
		return new Point(this.Scale(pt.X), this.Scale(pt.Y));
	}

	public int UnScale(int iValue) {
		return Convert.ToInt32(iValue / this.TransformScaling);
	}

	public Size UnScale(Size sz) {
		return new Size(this.UnScale(sz.Width), this.UnScale(sz.Height));
	}


	/// <summary>
	/// Sets the image size to the scaled one and adds the named images again, so they are drawn
	/// from the originals at the new size: 16x16 at a scaling of 1.5 gives 24x24.
	/// </summary>
	public void ScaleImageList(BetterImageList bimgls) {
		Size szNew = this.Scale(bimgls.ImageList.ImageSize);
		if(szNew == bimgls.ImageList.ImageSize)
			return;

		// Sizes above 256 are refused by ImageList.
		bimgls.ImageList.ImageSize = new Size(Math.Min(szNew.Width, 256), Math.Min(szNew.Height, 256));
		bimgls.ImageList.Images.Clear();
		foreach(KeyValuePair<string, Bitmap> kvp in bimgls.NamedImages) {
			bimgls.ImageList.Images.Add(kvp.Key, kvp.Value);
		}
	}

	/// <summary>
	/// Widens the columns by the scaling: a 100-pixel column at 1.5 becomes 150 pixels wide.
	/// Auto-sizing widths (-1 and -2) are left as they are.
	/// </summary>
	public void ScaleListView(ListView lv) {
		foreach(ColumnHeader ch in lv.Columns) {
			if(ch.Width > 0) {
				ch.Width = this.Scale(ch.Width);
			}
		}
	}


	private const int ks_iBaseDpi = 96;
}
