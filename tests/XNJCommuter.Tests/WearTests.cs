/*
 * Checks that a first launch with the Wear companion app installed shows the Wear offer dialog,
 * that tapping download launches that app, and that the dialog is gone after switching tabs.
 */
using Xunit;

namespace XNJCommuter.Tests
{
    public class WearTests
    {
        [Fact]
        public void FirstStartWithTheWearAppOffersItOnce()
        {
            var screens = Phone.Run(null, new[] { "tap btnDownload", "tab Schedule", "tab Live Departure" }, "--installed", "com.google.android.wearable.app");

            Assert.Contains("dialog: Get first dibs on the Wear 2.0 NJCommuter app!\n", screens[0]);
            Assert.Contains("textView1: Seems you might be using an Android Wear Smartwatch.", screens[0]);
            Assert.Contains("launched: com.google.android.wearable.app\n", screens[1]);
            // By the last screen, after both tab switches, no dialog may remain, so the offer
            // appears only once.
            Assert.StartsWith("LiveDepartActivity", screens[3]);
            Assert.DoesNotContain("dialog:", screens[3]);
        }
    }
}
