/*
 * Checks HotLabel's drawing by hosting it on a shown Form and rendering it into a bitmap. Each
 * test then counts dark pixels in an area or reads single pixels. Paint creates a form only when
 * the label has no parent yet, so a second Paint call reuses the same form and shows any changed
 * properties. The tests cover angle wrapping, AutoSize under rotation, TextAlign placement, the
 * border and Transparent.
 */
namespace MidaVia.Tests;

using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class HotLabelTests
{
    private static Bitmap Paint(HotLabel label, Color formColor)
    {
        if (label.Parent == null)
        {
            Form form = new Form { BackColor = formColor, ClientSize = new Size(300, 300) };
            form.Controls.Add(label);
            form.Show();
        }

        // Pending window messages from showing the form are handled before the label is drawn to
        // the bitmap.
        Application.DoEvents();
        Bitmap bitmap = new Bitmap(label.Width, label.Height);
        label.DrawToBitmap(bitmap, new Rectangle(0, 0, label.Width, label.Height));
        return bitmap;
    }

    private static int CountDark(Bitmap bitmap, Rectangle area)
    {
        int count = 0;
        for (int x = area.Left; x < area.Right; x++)
            for (int y = area.Top; y < area.Bottom; y++)
                if (bitmap.GetPixel(x, y).GetBrightness() < 0.3f) count++;
        return count;
    }

    [Fact]
    public void ShowsTextRotated()
    {
        HotLabel label = new HotLabel { AutoSize = true, Font = new Font(FontFamily.GenericSansSerif, 12f), Text = "Hello world", Angle = 450 };
        // An angle of 450 wraps to 90 (450 - 360).
        Assert.Equal(90, label.Angle);
        Bitmap bitmap = Paint(label, Color.White);
        // At 90 degrees AutoSize makes the label more than twice as tall as it is wide.
        Assert.True(label.Height > 2 * label.Width);
        Assert.True(CountDark(bitmap, new Rectangle(0, 0, label.Width, label.Height)) > 20);
    }

    [Theory]
    [InlineData(-315)]
    [InlineData(135)]
    [InlineData(225)]
    [InlineData(-45)]
    public void EachQuadrantDrawsInsideTheLabel(int angle)
    {
        HotLabel label = new HotLabel { AutoSize = true, Text = "WWWW", Angle = angle };
        Bitmap bitmap = Paint(label, Color.White);
        // Each angle sits at 45 degrees to the axes, including the negative ones, so "WWWW" sizes
        // to a nearly square label, within 2 pixels.
        Assert.InRange(label.Width - label.Height, -2, 2);
        Assert.True(CountDark(bitmap, new Rectangle(0, 0, label.Width, label.Height)) > 10);
    }

    [Fact]
    public void TextAlignPlacesTheText()
    {
        HotLabel label = new HotLabel { Size = new Size(200, 100), Text = "ab", TextAlign = ContentAlignment.BottomRight };
        Bitmap bitmap = Paint(label, Color.White);
        // Bottom-right alignment leaves the left 150 columns free of text.
        Assert.Equal(0, CountDark(bitmap, new Rectangle(0, 0, 150, 100)));
        Assert.True(CountDark(bitmap, new Rectangle(150, 50, 50, 50)) > 0);
    }

    [Fact]
    public void BorderShowsAllFourEdges()
    {
        HotLabel label = new HotLabel { Size = new Size(60, 40), BackColor = Color.White, ForeColor = Color.Black, BorderWidth = 1, Text = "" };
        Bitmap bitmap = Paint(label, Color.White);
        // The middle pixel of each edge is checked; 59 and 39 are the last indices of the 60 by 40
        // label.
        Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(0, 20).ToArgb());
        Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(30, 0).ToArgb());
        Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(59, 20).ToArgb());
        Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(30, 39).ToArgb());
    }

    [Fact]
    public void TransparentShowsTheParent()
    {
        HotLabel label = new HotLabel { Size = new Size(60, 40), BackColor = Color.Red, Text = "ab", Transparent = true };
        Bitmap bitmap = Paint(label, Color.Yellow);
        // Pixel (40, 30) lies outside the text, so it shows the form's yellow instead of the
        // label's red.
        Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(40, 30).ToArgb());
        Assert.True(CountDark(bitmap, new Rectangle(0, 0, 30, 20)) > 0);

        label.Transparent = false;
        // The label still has its form as parent, so Paint reuses that form.
        Assert.Equal(Color.Red.ToArgb(), Paint(label, Color.Yellow).GetPixel(40, 30).ToArgb());
    }
}
