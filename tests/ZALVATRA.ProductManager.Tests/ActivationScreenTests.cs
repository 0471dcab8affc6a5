/*
 * Checks three activation screens with real WinForms objects. It checks that ShowDialog on a
 * screen built around an Activation form displays the screen inside that form, and that
 * ActivationFailure shows the message of its Error. It also checks that a key sent to the
 * user-name box of an ActivateControl hosted in Activation is not consumed before it reaches the
 * box.
 */
using System;
using System.Windows.Forms;
using Xunit;
using ZALVATRA.ProductManager.Licensing;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ActivationScreenTests
{
    [Fact]
    public void ShowDialogHoldsTheScreenInTheActivationForm()
    {
        Activation holder = new Activation();
        ActivationSuccess screen = new ActivationSuccess(holder, LicenseType.Full);
        Form shownIn = null;
        // The check runs once the modal loop goes idle, so FindForm is asked while the screen is
        // on view. Setting OK on the holder closes it, and that lets ShowDialog return.
        Ui.WhenIdle(delegate
        {
            shownIn = screen.FindForm();
            holder.DialogResult = DialogResult.OK;
        });
        Assert.Equal(DialogResult.OK, screen.ShowDialog());
        Assert.Same(holder, shownIn);
    }

    [Fact]
    public void FailureShowsTheMessageOfTheError()
    {
        ActivationFailure screen = new ActivationFailure();
        screen.Error = new InvalidOperationException("The server refused the key.");
        Assert.Equal("The server refused the key.", Ui.Find(screen, "TextBoxExceptionDetails").Text);
    }

    [Fact]
    public void TypedKeysReachTheNameBoxOfActivateControlInTheActivationForm()
    {
        ActivateControl screen = new ActivateControl();
        Activation holder = new Activation();
        holder.Controls.Add(screen);
        Control nameBox = Ui.Find(screen, "TextBoxUserName");
        // Uses the WM_KEYDOWN message for the A key, addressed to the box's window handle.
        Message keyDown = Message.Create(nameBox.Handle, 0x100, (IntPtr)Keys.A, IntPtr.Zero);
        // true would mean that the key was taken before it reached the box
        Assert.False(nameBox.PreProcessMessage(ref keyDown));
        holder.Dispose();
    }
}
