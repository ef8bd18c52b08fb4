/*
 * Keeps named bitmaps in a dictionary alongside a WinForms ImageList and derives image keys for
 * objects from their type name, plus any overlay names returned by the callback given to the
 * constructor. When an object has overlays, a composite is built once, with the base image drawn
 * first and each overlay drawn over it. That composite is stored under the combined key and reused
 * on later lookups. Overlay bitmaps are stored under an "OVERLAY_" prefix so they cannot clash
 * with base keys.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Eldevia.Basics.WinForms;


[Description("An ImageList with some extra nice features.")]
[ToolboxItem(true)]
public class BetterImageList
{
	public BetterImageList(ImageList imgls, Func<object, IEnumerable<string>>? funcGetOverlays = null) {
		this.ImageList = imgls;

		m_funcGetOverlays = funcGetOverlays;
	}


	public ImageList ImageList {
		get;
	}

	public IReadOnlyDictionary<string, Bitmap> NamedImages {
		get {
			return m_dicNamedImages;
		}
	}


	/// <summary>
	/// Returns false when the name is already in the dictionary, but the bitmap is still added to
	/// the ImageList in either case.
	/// </summary>
	public bool AddImage(string strName, Bitmap bmp) {
		bool bAdded = m_dicNamedImages.TryAdd(strName, bmp);

		this.ImageList.Images.Add(strName, bmp);

		return bAdded;
	}

	public bool AddImageOverlay(string strName, Bitmap bmp) {
		strName = BetterImageList.MakeOverlayImageKey(strName);
		bool bAdded = m_dicNamedImages.TryAdd(strName, bmp);

		this.ImageList.Images.Add(strName, bmp);

		return bAdded;
	}

	public void ClearNamedImages() {
		m_dicNamedImages.Clear();

		this.ImageList.Images.Clear();
	}


	public Image GetObjectImage<T>(T ob) {
		string strKey = this.GetObjectImageKey<T>(ob);
		return this.ImageList.Images[strKey];
	}

	public int GetObjectImageIndex<T>(object ob) {
		string strKey = this.GetObjectImageKey<T>((T)ob);
		return this.ImageList.Images.IndexOfKey(strKey);
	}

	public string GetObjectImageKey<T>(T ob) {
		string strBaseKey = this.GetObjectImageKeyBase(ob);

		// Sorting makes the key independent of the order the callback returns overlays in: base
		// "Document" with overlays "shared" and "locked" gives "Document_locked_shared".
		List<string> strsOverlays = ((ob != null) && (m_funcGetOverlays != null))
			? m_funcGetOverlays(ob).Order().ToList()
			: [];

		if(strsOverlays.Count == 0)
			return strBaseKey;

		string strOverlayedKey = strBaseKey + BetterImageList.ks_strOverlaySep + string.Join(BetterImageList.ks_strOverlaySep, strsOverlays);

		if(this.ImageList.Images.ContainsKey(strOverlayedKey))
			return strOverlayedKey;

		Image imgBase = this.ImageList.Images[strBaseKey];
		Bitmap bmpComposite = this.CreateCompositeImage(imgBase, strsOverlays);

		this.AddImage(strOverlayedKey, bmpComposite);

		return strOverlayedKey;
	}

	private static string MakeOverlayImageKey(string strBaseKey) {
		return BetterImageList.ks_strOverlayPrefix + strBaseKey;
	}

	protected virtual string GetObjectImageKeyBase<T>(T ob) {
		return typeof(T).Name;
	}


	private Bitmap CreateCompositeImage(Image imgBase, List<string> strsOverlays) {
		// Each overlay name must have been registered through AddImageOverlay; otherwise the
		// dictionary lookup throws KeyNotFoundException when the loop below enumerates this
		// sequence.
		IEnumerable<Bitmap> bmpsOverlays = strsOverlays.Select((string str) => m_dicNamedImages[BetterImageList.MakeOverlayImageKey(str)]);

		Bitmap bmpComposite = new Bitmap(imgBase.Width, imgBase.Height);
		using(Graphics g = Graphics.FromImage(bmpComposite)) {
			g.DrawImage(imgBase, 0, 0);
			foreach(Bitmap bmpOverlay in bmpsOverlays) {
				g.DrawImage(bmpOverlay, 0, 0);
			}

			return bmpComposite;
		}
	}


	private const string ks_strOverlayPrefix = "OVERLAY_";
	private const string ks_strOverlaySep = "_";

	private readonly Dictionary<string, Bitmap> m_dicNamedImages = new Dictionary<string, Bitmap>();
	private readonly Func<object, IEnumerable<string>>? m_funcGetOverlays;
}
