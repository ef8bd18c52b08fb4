/*
 * Stores a window's state, position and size as plain values. SetDefaultIfNeeded replaces a zero
 * position or size with fixed fallback values.
 */
using System.Drawing;
using System.Text.Json.Serialization;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Settings;

internal record WindowLayout
{
    public WindowLayout()
    {
    }

    [JsonConverter(typeof(JsonStringEnumConverter))]
    public FormWindowState State { get; set; }

    public int Left { get; set; }

    public int Top { get; set; }

    /// <summary>
    /// Computed from Left and Top and kept out of the JSON, so only the integers are stored.
    /// </summary>
    [JsonIgnore]
    public Point Location => new(Left, Top);

    public int Width { get; set; }

    public int Height { get; set; }

    [JsonIgnore]
    public Size Size => new(Width, Height);

    internal void SetDefaultIfNeeded()
    {
        if (State == FormWindowState.Normal)
            State = FormWindowState.Normal;

        // Only both zero counts as unset. For example, (0, 50) is kept, but (0, 0) becomes (100,
        // 100).
        if (Left == 0 && Top == 0)
        {
            Left = 100;
            Top = 100;
        }

        // One zero dimension resets both, so 1024×0 becomes 800×600.
        if (Width == 0 || Height == 0)
        {
            Width = 800;
            Height = 600;
        }
    }
}
