/*
 * Checks that the event multicaster passes its ref arguments to the control's handlers and copies
 * back whatever the handlers set, so the caller sees the changed values.
 */
using AxQuaviLio;
using Xunit;

public class AxQuaviLioTests
{
    [Fact]
    public void HandlersChangeTheValuesHandedBackToTheControl()
    {
        AxMELNEVANApi control = new AxMELNEVANApi();
        control.OnCanResize += (sender, e) => { e.newWidth = 300; e.resize = false; };
        control.OnConstrainedResize += (sender, e) => e.maxHeight = 50;
        AxMELNEVANApiEventMulticaster sink = new AxMELNEVANApiEventMulticaster(control);

        int width = 100, height = 80;
        bool resize = true;
        // The handler changes only newWidth and resize, so height stays 80.
        sink.OnCanResize(ref width, ref height, ref resize);
        Assert.Equal((300, 80, false), (width, height, resize));

        int minWidth = 1, minHeight = 2, maxWidth = 3, maxHeight = 4;
        // Only maxHeight is changed, from 4 to 50.
        sink.OnConstrainedResize(ref minWidth, ref minHeight, ref maxWidth, ref maxHeight);
        Assert.Equal((1, 2, 3, 50), (minWidth, minHeight, maxWidth, maxHeight));
    }
}
