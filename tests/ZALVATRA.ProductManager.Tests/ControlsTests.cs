/*
 * Exercises custom controls directly: RegExTextBox, through a subclass that drives its protected
 * key and paste handling; LicenseKeyInput, which joins and splits its segments; and GradientPanel,
 * whose painted colours are read back from a bitmap.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using ZALVATRA.ProductManager.Diversity;
using ZALVATRA.ProductManager.Licensing;

public class ControlsTests
{
    /// <summary>
    /// Box reaches the protected OnKeyPress and ProcessCmdKey. Type inserts the character only when
    /// the handler left it unhandled, as a real key press would. PasteRefused returns true when
    /// Ctrl+V was swallowed.
    /// </summary>
    sealed class Box : RegExTextBox
    {
        public string Type(char _Key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(_Key);
            OnKeyPress(e);
            if (!e.Handled)
                SelectedText = _Key.ToString();
            return Text;
        }

        public bool PasteRefused(string _Clip)
        {
            Clipboard.SetText(_Clip);
            Message msg = new Message();
            return ProcessCmdKey(ref msg, Keys.Control | Keys.V);
        }
    }

    [Fact]
    public void RegExTextBoxRefusesInputThatFailsThePattern()
    {
        Box box = new Box();
        // With [A-Z]{0,3}, 'A' gives A, '1' is refused, and 'B' gives AB. Pasting CD would make
        // four letters, so it is refused, while C would make three and passes. The text is still
        // AB afterwards, as the later AB1 shows. An empty pattern lets everything through.
        box.Pattern = "[A-Z]{0,3}";
        Assert.Equal("A", box.Type('A'));
        Assert.Equal("A", box.Type('1'));
        Assert.Equal("AB", box.Type('B'));
        Assert.True(box.PasteRefused("CD"));
        Assert.False(box.PasteRefused("C"));
        box.Pattern = "";
        Assert.Equal("AB1", box.Type('1'));
        Assert.False(box.PasteRefused("any text"));
    }

    [Fact]
    public void LicenseKeyInputJoinsSplitsAndMovesFocus()
    {
        using (Form form = new Form())
        {
            LicenseKeyInput input = new LicenseKeyInput();
            form.Controls.Add(input);
            form.Show();
            int changes = 0;
            input.TextChanged += delegate { changes++; };
            // A whole text with three filled segments and a trailing dash moves focus to the
            // fourth box. The counter holds every TextChanged raised across both steps: 4 in all.
            input.Text = "ABCDE-12345-FGHIJ-";
            Assert.True(input.LicenseInput4.Focused);
            input.LicenseInput4.Text = "678";
            Assert.Equal("ABCDE-12345-FGHIJ-678", input.Text);
            Assert.Equal(4, changes);
        }
    }

    [Fact]
    public void GradientPanelPaintsFromStartColorToEndColor()
    {
        GradientPanel panel = new GradientPanel();
        panel.Size = new Size(40, 100);
        panel.StartColor = Color.Red;
        panel.EndColor = Color.Blue;
        // With the default angle of 90 the gradient runs top to bottom, so a pixel near the top is
        // nearly pure red and one near the bottom is nearly pure blue.
        Assert.Equal(90, panel.Angle);
        using (Bitmap bitmap = new Bitmap(40, 100))
        {
            panel.DrawToBitmap(bitmap, new Rectangle(0, 0, 40, 100));
            Assert.True(bitmap.GetPixel(20, 1).R > 200 && bitmap.GetPixel(20, 1).B < 50);
            Assert.True(bitmap.GetPixel(20, 98).B > 200 && bitmap.GetPixel(20, 98).R < 50);
        }
    }
}
