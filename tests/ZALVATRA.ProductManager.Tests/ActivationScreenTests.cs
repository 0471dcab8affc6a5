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
        Ui.WhenIdle(delegate
        {
            shownIn = screen.FindForm();
            holder.DialogResult = DialogResult.OK;
        });
        Assert.Equal(DialogResult.OK, screen.ShowDialog());
        Assert.Same(holder, shownIn);
    }
}
